/*
 * Keeps a flat set of named settings in one JSON file, mirrored in memory as a JObject. The
 * constructor resolves the path, creates the folder and loads the file. If the file is missing or
 * unparsable, it is replaced with an empty object. Each SetValue or successful RemoveKey rewrites
 * the whole file at once. Reads come from memory, and a shared lock wraps these steps.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;

internal class JsonConfig
{
    private readonly string js_filePath;
    private JObject js_configData; // JSON 配置数据（使用 Json.NET 的 JObject）
    /// <summary>
    /// SaveToFile takes no lock of its own, so it is only called from code that already holds this
    /// one.
    /// </summary>
    private readonly object js_fileLock = new object(); // 文件操作锁

    public JsonConfig(string filePath)
    {
        if (string.IsNullOrWhiteSpace(filePath))
            throw new ArgumentException("文件路径不能为空或空白");

        // A relative path is resolved once against the working directory at construction, not
        // again at each save.
        js_filePath = Path.GetFullPath(filePath);
        EnsureDirectoryExists();
        LoadOrCreateConfig();
    }

    private void EnsureDirectoryExists()
    {
        string directory = Path.GetDirectoryName(js_filePath);
        if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
        {
            Directory.CreateDirectory(directory);
        }
    }

    private void LoadOrCreateConfig()
    {
        // 使用 lock 保证线程安全
        lock (js_fileLock)
        {
            if (File.Exists(js_filePath))
            {
                try
                {
                    string json = File.ReadAllText(js_filePath);
                    // A file with bad JSON, or whose root is not an object, throws here. It then
                    // falls through and is overwritten by an empty object, losing its old content.
                    js_configData = JObject.Parse(json);
                    return;
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"配置加载失败，将创建新配置: {ex.Message}");
                }
            }

            // 不存在或加载失败时创建新配置
            js_configData = new JObject();
            SaveToFile();
            Console.WriteLine("创建了新配置文件");
        }
    }

    /// <summary>
    /// 设置任意配置项（支持任意类型值）
    /// </summary>
    public void SetValue(string key, object value)
    {
        if (string.IsNullOrWhiteSpace(key))
            throw new ArgumentException("键名不能为空");

        lock (js_fileLock)
        {
            // The key changes in memory before the save. If SaveToFile throws, memory keeps the
            // new value while the file keeps the old one.
            js_configData[key] = JToken.FromObject(value); // 使用 FromObject 兼容复杂类型
            SaveToFile();
        }
    }

    /// <summary>
    /// 获取配置值（如果不存在则返回默认值）
    /// </summary>
    public T GetValue<T>(string key, T defaultValue = default)
    {
        if (string.IsNullOrWhiteSpace(key))
            throw new ArgumentException("键名不能为空");

        lock (js_fileLock)
        {
            if (js_configData.TryGetValue(key, out JToken token))
            {
                try
                {
                    // A missing key and a value that fails to convert both yield defaultValue. For
                    // example, a stored "abc" read as int throws inside ToObject and returns
                    // defaultValue.
                    return token.ToObject<T>();
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"配置值转换失败，返回默认值: {ex.Message}");
                }
            }
            return defaultValue;
        }
    }

    /// <summary>
    /// 获取所有配置项（返回 Dictionary<string, object> 方便遍历）
    /// </summary>
    public Dictionary<string, object> GetAllValues()
    {
        lock (js_fileLock)
        {
            return js_configData.ToObject<Dictionary<string, object>>();
        }
    }

    /// <summary>
    /// 检查是否存在某个键
    /// </summary>
    public bool ContainsKey(string key)
    {
        // Blank keys return false here and in RemoveKey, while SetValue and GetValue throw on
        // them.
        if (string.IsNullOrWhiteSpace(key)) return false;

        lock (js_fileLock)
        {
            return js_configData.ContainsKey(key);
        }
    }

    /// <summary>
    /// 删除某个键
    /// </summary>
    public bool RemoveKey(string key)
    {
        if (string.IsNullOrWhiteSpace(key)) return false;

        lock (js_fileLock)
        {
            bool removed = js_configData.Remove(key);
            if (removed) SaveToFile();
            return removed;
        }
    }

    /// <summary>
    /// 打印当前所有配置
    /// </summary>
    public string ShowAllValues()
    {
        lock (js_fileLock)
        {
            return JsonConvert.SerializeObject(js_configData, Formatting.Indented);
        }
    }


    /// <summary>
    /// 将配置保存到文件（同步方式，确保立即写入）
    /// </summary>
    private void SaveToFile()
    {
        try
        {
            string json = JsonConvert.SerializeObject(js_configData, Formatting.Indented);
            File.WriteAllText(js_filePath, json);
        }
        catch (Exception ex)
        {
            Console.WriteLine($"配置保存失败: {ex.Message}");
            throw; // 重新抛出异常，让调用者知道操作失败
        }
    }
}
