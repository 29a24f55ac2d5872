using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace NortaBex.DataLayer
{
    /// <summary>Data目录下的JSON存储，一个存储一个文件</summary>
    public static class DataStore
    {
        /// <summary>exe旁边的Data目录</summary>
        public static string DataPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>读取存储，没有时返回新对象</summary>
        public static T Read<T>(string name) where T : new()
        {
            var path = Path.Combine(DataPath, name + ".json");
            return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) ?? new T() : new T();
        }

        /// <summary>写入存储</summary>
        public static void Write(string name, object value)
        {
            Directory.CreateDirectory(DataPath);
            File.WriteAllText(Path.Combine(DataPath, name + ".json"), JsonConvert.SerializeObject(value, Formatting.Indented));
        }
    }
}

namespace NortaBex.DataLayer.BLL
{
    /// <summary>以类名为文件名的存储</summary>
    public abstract class DataStoreBase<T> where T : new()
    {
        /// <summary>读取</summary>
        public T Get() => DataStore.Read<T>(GetType().Name);

        /// <summary>保存</summary>
        public void Save(T value) => DataStore.Write(GetType().Name, value);
    }

    /// <summary>规则存储</summary>
    public class RuleInfo : DataStoreBase<List<DataCommon.Model.RuleInfo>> { }

    /// <summary>文件列表存储</summary>
    public class FileListInfo : DataStoreBase<List<DataCommon.Model.FileListInfo>> { }

    /// <summary>最后一次开始处理的用户设置</summary>
    public class UserSetting : DataStoreBase<DataCommon.Model.FileReplaceSetting> { }

    /// <summary>日志存储</summary>
    public class LogInfo : DataStoreBase<List<string>>
    {
        /// <summary>写一行日志</summary>
        public void Write(string message)
        {
            var list = Get();
            list.Add($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}");
            Save(list);
        }
    }
}
