// Unity 引擎的替身：只有脚本调用到的成员，让脚本在 Unity 之外运行。不画任何东西。
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class GameObject
    {
        /// <summary>
        /// Starts false here, whereas a new Unity GameObject starts active.
        /// </summary>
        public bool activeSelf { get; private set; }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public static class Random
    {
        static readonly System.Random 随机 = new System.Random();

        // 与 Unity 的整数版本相同：不含上限
        public static int Range(int minInclusive, int maxExclusive)
        {
            return 随机.Next(minInclusive, maxExclusive);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Always 0.02 seconds, whereas Unity's deltaTime follows each frame's real duration.
        /// </summary>
        public static float deltaTime { get; } = 0.02f;
    }

    public class Canvas
    {
        public static void ForceUpdateCanvases()
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text = "";
    }

    public class Image
    {
        public float fillAmount;
    }

    public class ScrollRect
    {
        public float verticalNormalizedPosition;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // 要加载的场景：由播放器（stubs/Player.cs）在这一帧之后加载
        public static string 待加载;

        public static void LoadScene(string sceneName)
        {
            待加载 = sceneName;
        }
    }
}
