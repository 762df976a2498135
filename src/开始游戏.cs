/*
 * Builds the player name for a new character. Two counters step through fixed surname and
 * given-name lists, 随机 jumps both to random spots, and 文本 shows the current pair. 保存昵称 stores
 * surname plus name under "昵称" once both counters are nonzero, and otherwise activates 创建姓名. 进入主界面
 * loads the main scene only when that key exists, and otherwise activates 创建角色.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class 开始游戏 : MonoBehaviour
{
    public GameObject 创建角色;
    public GameObject 创建姓名;

    public string 姓,名;

    public Text 显示姓, 显示名;
    public int x,m;
    
    public void 下一个姓()
    {
        // 0 means no surname. Each call advances one entry, and passing 31 wraps to 0 with a
        // blank, so the cycle runs 1 to 31, then blank, then 1 again.
        x++;
        if (x == 1) { 姓 = "龙"; }
        else if(x == 2) { 姓 = "南宫"; }
        else if (x == 3) { 姓 = "欧阳"; }
        else if (x == 4) { 姓 = "上官"; }
        else if (x == 5) { 姓 = "西门"; }
        else if (x == 6) { 姓 = "公孙"; }
        else if (x == 7) { 姓 = "慕容"; }
        else if (x == 8) { 姓 = "孤独"; }
        else if (x == 9) { 姓 = "皇甫"; }
        else if (x == 10) { 姓 = "东方"; }
        else if (x == 11) { 姓 = "千叶"; }
        else if (x == 12) { 姓 = "樱井"; }
        else if (x == 13) { 姓 = "浅川"; }
        else if (x == 14) { 姓 = "小岛"; }
        else if (x == 15) { 姓 = "晚"; }
        else if (x == 16) { 姓 = "红"; }
        else if (x == 17) { 姓 = "黄"; }
        else if (x == 18) { 姓 = "蓝"; }
        else if (x == 19) { 姓 = "绿"; }
        else if (x == 20) { 姓 = "青"; }
        else if (x == 21) { 姓 = "橙"; }
        else if (x == 22) { 姓 = "紫"; }
        else if (x == 23) { 姓 = "宇文"; }
        else if (x == 24) { 姓 = "司马"; }
        else if (x == 25) { 姓 = "骆"; }
        else if (x == 26) { 姓 = "冰"; }
        else if (x == 27) { 姓 = "秀"; }
        else if (x == 28) { 姓 = "黎"; }
        else if (x == 29) { 姓 = "颜"; }
        else if (x == 30) { 姓 = "花"; }
        else if (x == 31) { 姓 = "嘤"; }
        else { x = 0; 姓 = ""; }
        文本();
    }

    public void 下一个名()
    {
        // Cycles the same way as 下一个姓: 31 names, then blank at m = 0.
        m++;
        if (m == 1) { 名 = "傲天"; }
        else if (m == 2) { 名 = "止水"; }
        else if (m == 3) { 名 = "雪"; }
        else if (m == 4) { 名 = "星"; }
        else if (m == 5) { 名 = "儿"; }
        else if (m == 6) { 名 = "麒麟"; }
        else if (m == 7) { 名 = "霜"; }
        else if (m == 8) { 名 = "林"; }
        else if (m == 9) { 名 = "风"; }
        else if (m == 10) { 名 = "海"; }
        else if (m == 11) { 名 = "战"; }
        else if (m == 12) { 名 = "睛"; }
        else if (m == 13) { 名 = "坤坤"; }
        else if (m == 14) { 名 = "直树"; }
        else if (m == 15) { 名 = "天"; }
        else if (m == 16) { 名 = "晶"; }
        else if (m == 17) { 名 = "铁"; }
        else if (m == 18) { 名 = "花儿"; }
        else if (m == 19) { 名 = "樱"; }
        else if (m == 20) { 名 = "嘤嘤"; }
        else if (m == 21) { 名 = "茜"; }
        else if (m == 22) { 名 = "茜茜"; }
        else if (m == 23) { 名 = "化及"; }
        else if (m == 24) { 名 = "筱"; }
        else if (m == 25) { 名 = "星河"; }
        else if (m == 26) { 名 = "憨B"; }
        else if (m == 27) { 名 = "翻天"; }
        else if (m == 28) { 名 = "翻地"; }
        else if (m == 29) { 名 = "神"; }
        else if (m == 30) { 名 = "冰"; }
        else if (m == 31) { 名 = "美"; }
        else { m = 0; 名 = ""; }
        文本();

    }
    public void 随机()
    {
        // Integer Random.Range excludes 30, so x becomes 0 to 29 and 下一个姓 then moves it to 1 to
        // 30, which means entry 31 is reached only by stepping.
        x = Random.Range(0, 30);
        m = Random.Range(0, 30);
        下一个姓();
        下一个名();

    }
    public void 文本()
    {
        显示姓.text = 姓;
        显示名.text = 名;
    }


    public void 进入主界面()
    {
        if (ES3.KeyExists("昵称"))
        {
            创建角色.SetActive(false);
            SceneManager.LoadScene("主界面");
        }
        else
        {
            创建角色.SetActive(true);
        }
    }
    public void 保存昵称()
    {
        // A zero counter means that part is blank, either never picked or wrapped, so nothing is
        // saved.
        if (x > 0 && m > 0)
        {
            ES3.Save("昵称", 姓 + 名);
          
        }
        else
        {
            创建姓名.SetActive(true);
        }
    }
    
}
