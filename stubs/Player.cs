// Unity 播放器的替身，也是程序的入口（Main）：搭出每个场景的组件，调用 Awake、Start、Update，
// 按下标准输入里写的按钮，并打印界面上的值。不画任何东西。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each load builds fresh components, so Main detects a scene change by the list reference alone
/// and skips its diff, since 加载 printed every value; otherwise it prints changed values, cut to the
/// appended part when new text extends old text after a newline.
/// </summary>
public static class Player
{
    static readonly Dictionary<string, Type[]> 场景表 = new Dictionary<string, Type[]>
    {
        { "开始", new[] { typeof(开始游戏) } },
        { "主界面", new[] { typeof(属性), typeof(升级等级), typeof(升级技能), typeof(升级成就), typeof(切换场景) } },
        { "战斗", new[] { typeof(切换场景) } },
        { "训练场", new[] { typeof(属性), typeof(战斗信息), typeof(训练场), typeof(切换场景) } },
        { "大森林", new[] { typeof(属性), typeof(战斗信息), typeof(大森林战斗), typeof(切换场景) } },
    };

    public static string 场景名;
    public static List<MonoBehaviour> 组件 = new List<MonoBehaviour>();

    public static void Main()
    {
        加载("开始");
        string 行;
        while ((行 = Console.ReadLine()) != null)
        {
            行 = 行.Trim();
            var 之前 = 界面值();
            var 之前组件 = 组件;
            if (行.StartsWith("等待 "))
            {
                等待(double.Parse(行.Substring(3)));
            }
            else if (行 != "" && !按下(行))
            {
                Console.WriteLine("没有这个按钮: " + 行);
            }
            if (组件 != 之前组件)
            {
                continue;
            }
            foreach (var 值 in 界面值())
            {
                string 旧值 = 之前[值.Key];
                if (旧值 != 值.Value)
                {
                    string 显示 = 值.Value.StartsWith(旧值 + "\n") ? 值.Value.Substring(旧值.Length) : 值.Value;
                    Console.WriteLine(值.Key + ": " + 显示.Trim());
                }
            }
        }
    }

    public static void 加载(string 名字)
    {
        SceneManager.待加载 = null;
        场景名 = 名字;
        组件 = 场景表[名字].Select(类型 => (MonoBehaviour)Activator.CreateInstance(类型)).ToList();
        foreach (var 脚本 in 组件)
        {
            // Unity fills public fields from the scene's serialized data; here strings start empty
            // and UnityEngine-namespace types get a new default instance.
            foreach (var 字段 in 脚本.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (字段.FieldType == typeof(string))
                {
                    字段.SetValue(脚本, "");
                }
                else if (字段.FieldType.Namespace.StartsWith("UnityEngine"))
                {
                    字段.SetValue(脚本, Activator.CreateInstance(字段.FieldType));
                }
            }
        }
        调用("Awake");
        调用("Start");
        Console.WriteLine("== " + 名字);
        foreach (var 值 in 界面值())
        {
            Console.WriteLine(值.Key + ": " + 值.Value);
        }
    }

    public static bool 按下(string 按钮)
    {
        foreach (var 脚本 in 组件)
        {
            var 方法 = 脚本.GetType().GetMethod(按钮, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (方法 != null)
            {
                方法.Invoke(脚本, null);
                换场景();
                return true;
            }
        }
        return false;
    }

    public static void 等待(double 秒)
    {
        for (int 帧 = (int)Math.Round(秒 / Time.deltaTime); 帧 > 0; 帧--)
        {
            调用("Update");
        }
        换场景();
    }

    static void 换场景()
    {
        if (SceneManager.待加载 != null)
        {
            加载(SceneManager.待加载);
        }
    }

    static void 调用(string 方法名)
    {
        foreach (var 脚本 in 组件)
        {
            脚本.GetType().GetMethod(方法名, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(脚本, null);
        }
    }

    static Dictionary<string, string> 界面值()
    {
        var 值 = new Dictionary<string, string>();
        foreach (var 脚本 in 组件)
        {
            foreach (var 字段 in 脚本.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                string 名 = 脚本.GetType().Name + "." + 字段.Name;
                switch (字段.GetValue(脚本))
                {
                    case Text 文本: 值[名] = 文本.text; break;
                    case Image 图片: 值[名] = 图片.fillAmount.ToString(CultureInfo.InvariantCulture); break;
                    case ScrollRect 滚动: 值[名] = 滚动.verticalNormalizedPosition.ToString(CultureInfo.InvariantCulture); break;
                    case GameObject 物体: 值[名] = 物体.activeSelf ? "显示" : "隐藏"; break;
                }
            }
        }
        return 值;
    }
}
