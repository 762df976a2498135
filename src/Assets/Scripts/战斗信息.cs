/*
 * Keeps a static instance and, each frame, appends any pending 信息 to the log text, clears it, and
 * scrolls the view to the bottom.
 */
using UnityEngine;
using UnityEngine.UI;

public class 战斗信息 : MonoBehaviour
{
    public static 战斗信息 sc;

    public Text 显示信息;
    public ScrollRect 滚动;
    public string 信息;
    public string 滚动信息;

    private void Start()
    {
        sc = this;
    }

    private void Update()
    {
        if (信息 != "")
        {
            滚动信息 = "\n  " + 信息;
            显示信息.text += 滚动信息;
            信息 = "";
            Canvas.ForceUpdateCanvases();
            滚动.verticalNormalizedPosition = 0f;
        }
    }
}
