/*
 * Each public method swaps the whole current scene for one fixed scene, named by the string it
 * passes to SceneManager.LoadScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class 切换场景 : MonoBehaviour
{
    public void 进入主界面()
    {
        SceneManager.LoadScene("主界面");
    }
    public void 进入战斗场景()
    {
        SceneManager.LoadScene("战斗");
    }
    public void 进入屠宰场()
    {
        SceneManager.LoadScene("训练场");
    }
    public void 进入大森林()
    {
        SceneManager.LoadScene("大森林");
    }
}
