// 替身：代替作者的工具库 XCLNetTools（未公开发布），只含本项目调用的成员，交给 Newtonsoft.Json、NPOI 和 UTF.Unknown 去做实际工作。
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using NPOI.SS.UserModel;

namespace XCLNetTools.Entity
{
    /// <summary>方法返回结果</summary>
    public class MethodResult<T>
    {
        public MethodResult() { }

        public MethodResult(T data)
        {
            ReData = data;
            Status = true;
        }

        /// <summary>是否成功</summary>
        public bool Status { get; set; }

        /// <summary>是否成功（Status 的别名）</summary>
        [JsonIgnore]
        public bool MethodReturnResult { get => Status; set => Status = value; }

        /// <summary>消息</summary>
        public string Message { get; set; }

        /// <summary>返回数据</summary>
        public T ReData { get; set; }

        /// <summary>异常</summary>
        public Exception Ex { get; set; }

        /// <summary>创建实例</summary>
        public static MethodResult<T> Create() => new MethodResult<T>();
    }

    /// <summary>字体信息</summary>
    public class FontInfoEntity
    {
        public string FontName { get; set; }
        public bool IsChineseFont { get; set; }
        [JsonIgnore]
        public System.Drawing.FontFamily FontFamily { get; set; }
    }

    /// <summary>键值对</summary>
    public class KeyValue { }
}

namespace XCLNetTools.Entity.Office.ExcelHandler
{
    /// <summary>文件导出结果</summary>
    public class FileExportResult
    {
        public string FilePath { get; set; }
    }

    /// <summary>NPOI的Excel处理</summary>
    public static class ExcelHandler_NPOI
    {
        /// <summary>第一个工作表第一行的标题</summary>
        public static string[] GetExcelSheetTitelRow(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                var row = WorkbookFactory.Create(stream).GetSheetAt(0).GetRow(0);
                return row == null ? new string[0] : Enumerable.Range(0, row.LastCellNum).Select(i => row.GetCell(i)?.ToString() ?? "").ToArray();
            }
        }
    }
}

namespace XCLNetTools.Comprise.Net
{
    /// <summary>扩展方法</summary>
    public static class ExtensionMethods
    {
        /// <summary>JSON转对象，没有数据或不是JSON时返回null</summary>
        public static T JSONToObject<T>(this object obj, string data)
        {
            try
            {
                return string.IsNullOrWhiteSpace(data) ? default : JsonConvert.DeserializeObject<T>(data);
            }
            catch (JsonException)
            {
                return default;
            }
        }

        /// <summary>文件不存在时抛出异常</summary>
        public static void CheckPath_ThrowEx(this string path)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("文件不存在：" + path);
            }
        }

        /// <summary>复制列表</summary>
        public static List<T> Clone<T>(this List<T> list) => new List<T>(list);
    }
}

namespace XCLNetTools.StringHandle
{
    /// <summary>转换</summary>
    public static class ConvertHelper
    {
        /// <summary>对象转JSON</summary>
        public static string ObjectToJSON(object obj) => JsonConvert.SerializeObject(obj);
    }

    /// <summary>字符串处理</summary>
    public static class StringHandler
    {
        /// <summary>是否含有中文字符</summary>
        public static bool CheckStringContainsChineseChar(string str) => Regex.IsMatch(str ?? "", "[\u4e00-\u9fa5]");
    }
}

namespace XCLNetTools.Generic
{
    /// <summary>通用帮助</summary>
    public class GenericHelperCategoryItems
    {
        public static GenericHelperCategoryItems Instance { get; } = new GenericHelperCategoryItems();

        /// <summary>按批次大小分批执行</summary>
        public Entity.MethodResult<string> BatchRun<T>(T items, double batchSize, Action<T> action) where T : IList, new()
        {
            int batchCount = 0;
            for (int i = 0; i < items.Count; i += (int)batchSize, batchCount++)
            {
                var batch = new T();
                foreach (var item in items.Cast<object>().Skip(i).Take((int)batchSize))
                {
                    batch.Add(item);
                }
                action(batch);
            }
            return new Entity.MethodResult<string>(batchCount.ToString());
        }
    }
}

namespace XCLNetTools.DetectFileEncode
{
    /// <summary>检测文件编码</summary>
    public static class DetectFileEncode
    {
        /// <summary>文件的编码，检测不出时为UTF8</summary>
        public static Encoding GetEncoding(string path) => UtfUnknown.CharsetDetector.DetectFromFile(path).Detected?.Encoding ?? Encoding.UTF8;
    }
}
