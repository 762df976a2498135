// Easy Save 3 的替身：Save、Load、KeyExists，存在工作目录的 SaveFile.es3 里（JSON）。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Encodings.Web;
using System.Text.Json;

/// <summary>
/// Keeps each value as an invariant-culture string restored by Convert.ChangeType, whereas Easy
/// Save 3 serializes each value together with its type.
/// </summary>
public static class ES3
{
    const string 文件 = "SaveFile.es3";
    static readonly JsonSerializerOptions 格式 = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping, WriteIndented = true };

    static Dictionary<string, string> 读文件()
    {
        if (File.Exists(文件))
        {
            return JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(文件));
        }
        return new Dictionary<string, string>();
    }

    public static void Save<T>(string key, T value)
    {
        var 存档 = 读文件();
        存档[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        File.WriteAllText(文件, JsonSerializer.Serialize(存档, 格式));
    }

    // 没存过的键抛出 KeyNotFoundException，和 ES3 一样
    public static T Load<T>(string key)
    {
        return (T)Convert.ChangeType(读文件()[key], typeof(T), CultureInfo.InvariantCulture);
    }

    public static bool KeyExists(string key)
    {
        return 读文件().ContainsKey(key);
    }
}
