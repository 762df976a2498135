/*
 * Keeps player stats, skill levels and three achievement tracks on one component reached through
 * the static sc, and persists most values as ES3 keys named after their fields. Awake registers
 * the instance, writes defaults when no save exists, then loads and displays everything. Callers
 * that change fields on sc should run 存储, 读取 and 文本 in that order, because 读取 overwrites every
 * field from storage and skipping 存储 loses the change.
 */
using UnityEngine;
using UnityEngine.UI;
public class 属性 : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so reading it before any 属性 has woken gives null, and a later instance
    /// replaces an earlier one.
    /// </summary>
    public static 属性 sc;
    [Header("玩家属性显示")]
    public Text 显示昵称;
    public Text 显示等级;

    public Text 显示攻击力;
    public Text 显示防御力;
    public Text 显示生命;
    public Text 显示先手;
    public Text 显示暴击几率;
    public Text 显示暴击伤害;

    public Text 显示金币;

    public Text 显示经验;


    public Image 经验条;

    public string 昵称; 
    /// <summary>
    /// Attack is a range from 攻击力下限 to 攻击力上限, while 暴击几率 and 暴击伤害 are whole percentages, with crit
    /// damage starting at 200.
    /// </summary>
    public int 等级, 攻击力下限,攻击力上限, 防御力, 生命, 当前生命, 先手, 暴击几率, 暴击伤害, 需要经验, 当前经验,金币;

    [Header("属性点显示")]
    public Text 显示属性点;
    public Text 显示力量;
    public Text 显示体质;
    public Text 显示敏捷;
    public int 属性点, 力量, 体质, 敏捷;

    [Header("技能显示")]
    public Text 显示技能点;
    public int 技能点;

    public Text 显示神力等级;
    public Text 显示神力加成;
    public int 神力等级;
    public int 神力上加成;
    public int 神力下加成;



    public Text 显示坚韧等级;
    public Text 显示坚韧加成;
    public int 坚韧等级;
    public int 坚韧加成;


    public Text 显示锻体等级;
    public Text 显示锻体加成;
    public int 锻体等级;
    public int 锻体加成;

    public Text 显示极速等级;
    public Text 显示极速加成;
    public int 极速等级;
    public int 极速加成;

    [Header("打怪")]
    public float 遇到怪物时间;

    [Header("成就")]
    public int 死亡等级;
    public  int 死亡加成;
    public int 死亡下一级加成;
    
    public  int 需要死亡;
    
    public int 当前死亡;



    public Text 显示死亡等级;
    public Text 显示死亡加成;

    public Text 显示死亡下一级加成;

   
    public Text 显示死亡升级需要;

    public int 尸山血海等级;
    public int 尸山血海加成;
    public int 尸山血海下一级加成;

    public int 需要尸山血海;

    public int 当前尸山血海;

    public Text 显示尸山血海等级;
    public Text 显示尸山血海加成;

    public Text 显示尸山血海下一级加成;

    public Text 显示尸山血海升级需要;

    public int 受等级;
    public int 受加成;
    public int 受下一级加成;

    public int 需要受;

    public int 当前受;

    public Text 显示受等级;
    public Text 显示受加成;

    public Text 显示受下一级加成;

    public Text 显示受升级需要;
    private void Awake()
    {
        sc = this;

        // The presence of "等级" is taken to mean a save exists. Without it, every default below is
        // written so that 读取 finds the keys it loads, apart from 昵称, which 开始游戏 writes.
        if (ES3.KeyExists("等级"))
        {
            读取();
            文本();

        }
        else
        {
            // A fresh character starts at level 1 with attack 1 to 2, 10 life, 先手 1 and 10
            // experience needed for the next level.
            ES3.Save("等级", 1);
            ES3.Save("攻击力下限", 1);
            ES3.Save("攻击力上限", 2);
            ES3.Save("防御力", 0);
            ES3.Save("生命", 10);
            ES3.Save("先手", 1);
            ES3.Save("暴击几率", 0);
            ES3.Save("暴击伤害", 200);
            ES3.Save("需要经验", 10);
            ES3.Save("当前经验", 0);
            ES3.Save("金币", 0);
            ES3.Save("属性点", 0);
            ES3.Save("力量", 0);
            ES3.Save("体质", 0);
            ES3.Save("敏捷", 0);
            ES3.Save("技能点", 0);
            ES3.Save("神力等级", 0);
            ES3.Save("神力上加成", 0);
            ES3.Save("神力下加成", 0);
            ES3.Save("坚韧等级", 0);
            ES3.Save("坚韧加成", 0);
            ES3.Save("锻体等级", 0);
            ES3.Save("锻体加成", 0);
            ES3.Save("极速等级", 0);
            ES3.Save("极速加成", 0);

            ES3.Save("遇到怪物时间", 6f);

            // Fresh tracks start at level 0: 死亡 and 尸山血海 each need 10 counts for +1, and 受 needs
            // 100 for +5.
            ES3.Save("死亡等级", 0);
            ES3.Save("死亡加成", 0);
            ES3.Save("死亡下一级加成", 1);

            ES3.Save("需要死亡", 10);

            ES3.Save("当前死亡", 0);


            ES3.Save("尸山血海等级", 0);
            ES3.Save("尸山血海加成", 0);
            ES3.Save("尸山血海下一级加成", 1);

            ES3.Save("需要尸山血海", 10);

            ES3.Save("当前尸山血海", 0);


            ES3.Save("受等级", 0);
            ES3.Save("受加成", 0);
            ES3.Save("受下一级加成", 5);

            ES3.Save("需要受", 100);

            ES3.Save("当前受", 0);

        }
        // Runs for both branches, so an existing save is loaded and drawn a second time, while on
        // a fresh save this is what first fills the fields from the defaults just written.
        读取();
        文本();

    }
    /// <summary>
    /// Writes each saved field under its own name, so a stat added later needs matching lines here,
    /// in 读取 and in Awake's defaults.
    /// </summary>
    public void 存储()
    {
        ES3.Save("等级", 等级);
        ES3.Save("攻击力下限", 攻击力下限);
        ES3.Save("攻击力上限", 攻击力上限);
        ES3.Save("防御力", 防御力);
        ES3.Save("生命", 生命);
        ES3.Save("先手", 先手);
        ES3.Save("暴击几率", 暴击几率);
        ES3.Save("暴击伤害", 暴击伤害);
        ES3.Save("需要经验", 需要经验);
        ES3.Save("当前经验", 当前经验);
        ES3.Save("金币", 金币);
        ES3.Save("属性点", 属性点);
        ES3.Save("力量", 力量);
        ES3.Save("体质", 体质);
        ES3.Save("敏捷", 敏捷);
        ES3.Save("技能点", 技能点);
        ES3.Save("神力等级", 神力等级);
        ES3.Save("神力上加成", 神力上加成);
        ES3.Save("神力下加成", 神力下加成);
        ES3.Save("坚韧等级", 坚韧等级);
        ES3.Save("坚韧加成", 坚韧加成);
        ES3.Save("锻体等级", 锻体等级);
        ES3.Save("锻体加成", 锻体加成);
        ES3.Save("极速等级", 极速等级);
        ES3.Save("极速加成", 极速加成);
        ES3.Save("死亡等级", 死亡等级);
        ES3.Save("死亡加成", 死亡加成);
        ES3.Save("死亡下一级加成", 死亡下一级加成);

        ES3.Save("需要死亡", 需要死亡);

        ES3.Save("当前死亡", 当前死亡);


        ES3.Save("尸山血海等级", 尸山血海等级);
        ES3.Save("尸山血海加成", 尸山血海加成);
        ES3.Save("尸山血海下一级加成", 尸山血海下一级加成);

        ES3.Save("需要尸山血海", 需要尸山血海);

        ES3.Save("当前尸山血海", 当前尸山血海);


        ES3.Save("受等级", 受等级);
        ES3.Save("受加成", 受加成);
        ES3.Save("受下一级加成", 受下一级加成);

        ES3.Save("需要受", 需要受);

        ES3.Save("当前受", 当前受);

    }
    /// <summary>
    /// Replaces every field from storage and discards unsaved edits, so callers save first. Each
    /// Load type matches what was saved: string for 昵称, float for 遇到怪物时间 and int otherwise.
    /// </summary>
    public void 读取()
    {
        昵称 = ES3.Load<string>("昵称");
        等级 = ES3.Load<int>("等级");
        攻击力下限 = ES3.Load<int>("攻击力下限");
        攻击力上限 = ES3.Load<int>("攻击力上限");
        防御力 = ES3.Load<int>("防御力");
        生命 = ES3.Load<int>("生命");
        先手 = ES3.Load<int>("先手");
        暴击几率 = ES3.Load<int>("暴击几率");
        暴击伤害 = ES3.Load<int>("暴击伤害");
        需要经验 = ES3.Load<int>("需要经验");
        当前经验 = ES3.Load<int>("当前经验");
        金币 = ES3.Load<int>("金币");
        属性点 = ES3.Load<int>("属性点");
        力量 = ES3.Load<int>("力量");
        体质 = ES3.Load<int>("体质");
        敏捷 = ES3.Load<int>("敏捷");
        技能点 = ES3.Load<int>("技能点");
        神力等级 = ES3.Load<int>("神力等级");
        神力上加成 = ES3.Load<int>("神力上加成");
        神力下加成 = ES3.Load<int>("神力下加成");
        坚韧等级 = ES3.Load<int>("坚韧等级");
        坚韧加成 = ES3.Load<int>("坚韧加成");
        锻体等级 = ES3.Load<int>("锻体等级");
        锻体加成 = ES3.Load<int>("锻体加成");
        极速等级 = ES3.Load<int>("极速等级");
        极速加成 = ES3.Load<int>("极速加成");

        遇到怪物时间= ES3.Load<float>("遇到怪物时间");

        死亡等级 = ES3.Load<int>("死亡等级");
        死亡加成 = ES3.Load<int>("死亡加成");
        死亡下一级加成 = ES3.Load<int>("死亡下一级加成");

        需要死亡 = ES3.Load<int>("需要死亡");

        当前死亡 = ES3.Load<int>("当前死亡");

        尸山血海等级 = ES3.Load<int>("尸山血海等级");
        尸山血海加成 = ES3.Load<int>("尸山血海加成");
        尸山血海下一级加成 = ES3.Load<int>("尸山血海下一级加成");

        需要尸山血海 = ES3.Load<int>("需要尸山血海");

        当前尸山血海 = ES3.Load<int>("当前尸山血海");

        受等级 = ES3.Load<int>("受等级");
        受加成 = ES3.Load<int>("受加成");
        受下一级加成 = ES3.Load<int>("受下一级加成");

        需要受 = ES3.Load<int>("需要受");

        当前受 = ES3.Load<int>("当前受");
    }
    /// <summary>
    /// Copies the current fields into the assigned Text elements and the experience bar. Every Text
    /// referenced here must be set in the Inspector, or the assignment throws.
    /// </summary>
    public void 文本()
    {
        //玩家属性
        显示昵称.text = 昵称;
        显示等级.text = "等级:" + 等级;

        显示攻击力.text = "攻击力:" + 攻击力下限 + " - " + 攻击力上限;
        显示防御力.text = "防御力:" + 防御力;
        显示生命.text = "生命:" + 生命;
        显示先手.text = "先手:" + 先手;
        显示暴击几率.text = "暴击几率:" + 暴击几率 + "%";
        显示暴击伤害.text = "暴击伤害:" + 暴击伤害 + "%";

        显示经验.text = 当前经验 + "/" + 需要经验;

        显示金币.text = "金币:" + 金币;

        //属性显示
        显示属性点.text = "属性点:" + 属性点;
        显示力量.text = "力量:" + 力量;
        显示体质.text = "体质:" + 体质;
        显示敏捷.text = "敏捷:" + 敏捷;

        显示技能点.text = "技能点:" + 技能点;

        显示神力等级.text = "等级:" + 神力等级;
        显示神力加成.text = "攻击力+" + 神力下加成 + "/" + 神力上加成;

        显示坚韧等级.text = "等级:" + 坚韧等级;
        显示坚韧加成.text = "防御力" + 坚韧加成;

        显示锻体等级.text = "等级:" + 锻体等级;
        显示锻体加成.text = "生命+" + 锻体加成;

        显示极速等级.text = "等级:" + 极速等级;
        显示极速加成.text = "先手+" + 极速加成;



        显示死亡等级.text = "等级:" + 死亡等级;
        显示死亡加成.text = "防御力+" + 死亡加成;

        显示死亡下一级加成.text = "下一级+" + 死亡下一级加成;

        显示死亡升级需要.text = 当前死亡 + "/" + 需要死亡;

        显示尸山血海等级.text = "等级:" + 尸山血海等级;
        显示尸山血海加成.text = "攻击力+" + 尸山血海加成;

        显示尸山血海下一级加成.text = "下一级+" + 尸山血海下一级加成;

        显示尸山血海升级需要.text = 当前尸山血海 + "/" + 需要尸山血海;

        显示受等级.text = "等级:" + 受等级;
        显示受加成.text = "生命+" + 受加成;

        显示受下一级加成.text = "下一级+" + 受下一级加成;

        显示受升级需要.text = 当前受 + "/" + 需要受;



        // The cast makes the division float, so 3 of 10 experience gives 0.3, where integer
        // division would give 0.
        经验条.fillAmount = (float)当前经验 / 需要经验;

    }



}
