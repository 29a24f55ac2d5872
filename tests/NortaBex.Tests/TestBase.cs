using System;
using System.IO;
using Newtonsoft.Json;
using NortaBex.CommandProcess;
using NortaBex.CommandProcess.Model;
using NPOI.XSSF.UserModel;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NortaBex.Tests
{
    /// <summary>测试基类：临时目录，经Program的分发执行命令</summary>
    public abstract class TestBase : IDisposable
    {
        protected readonly string TempDir = Path.Combine(Path.GetTempPath(), "NortaBexTest_" + Guid.NewGuid().ToString("N"));

        protected TestBase() => Directory.CreateDirectory(TempDir);

        public void Dispose() => Directory.Delete(TempDir, true);

        /// <summary>执行命令，data不是字符串时转为JSON</summary>
        protected static dynamic Run(string type, object data = null) =>
            Program.Run(new MainArgsOption() { Type = type, Data = data as string ?? (data == null ? null : JsonConvert.SerializeObject(data)) });

        /// <summary>临时目录中的路径</summary>
        protected string TempPath(string name) => Path.Combine(TempDir, name);

        /// <summary>写一个xlsx，第一个工作表的各行</summary>
        protected string MakeExcel(string name, params string[][] rows)
        {
            var book = new XSSFWorkbook();
            var sheet = book.CreateSheet("Sheet1");
            for (int i = 0; i < rows.Length; i++)
            {
                var row = sheet.CreateRow(i);
                for (int j = 0; j < rows[i].Length; j++)
                {
                    row.CreateCell(j).SetCellValue(rows[i][j]);
                }
            }
            using (var stream = File.Create(TempPath(name)))
            {
                book.Write(stream);
            }
            return TempPath(name);
        }
    }
}
