using System.Collections.Generic;
using System.Linq;
using NortaBex.DataLayer.BLL;
using NortaBex.ExcelHandler;
using Xunit;

namespace NortaBex.Tests
{
    /// <summary>规则和文件列表的Excel导入导出</summary>
    public class ExcelCommandTests : TestBase
    {
        private static string[][] ReadSheet(string path) => ExcelSheetHandler.ReadSheet(path, null, 0).ReData.ToArray();

        /// <summary>导入模板中的行，FileList只有第一个路径</summary>
        private string ImportNames(string type)
        {
            var template = MakeExcel("names.xlsx", new[] { "路径", "新名称" }, new[] { TempPath("a.txt"), "new" }, new[] { TempPath("b.txt"), "other" });
            var ret = Run(type, new { ParserFilePath = TempPath("list.xlsx"), ExcelFilePath = template, SheetName = "Sheet1", FileList = new[] { new { LocalFilePath = TempPath("a.txt") } } });
            Assert.True(ret.Status);
            return TempPath("list.xlsx");
        }

        [Fact]
        public void ImportRuleList_ReplacesRulesAndExportGivesThemBack()
        {
            var path = MakeExcel("rules.xlsx", new[] { "说明" }, new[] { "查找", "替换" }, new[] { "旧", "新" }, new[] { "draft" });
            Assert.True(Run("IMPORT_RULE_LIST", new { FilePath = path, TitleRowNumber = 2 }).Status);
            var expected = new[] { "旧>新", "draft>" };
            Assert.Equal(expected, new RuleInfo().Get().Select(m => m.SearchText + ">" + m.ReplaceText));
            Assert.True(Run("EXPORT_RULE_LIST_TO_EXCEL", new { ParserFilePath = TempPath("out.xlsx"), SheetName = "规则" }).Status);
            new RuleInfo().Save(new List<DataCommon.Model.RuleInfo>());
            Assert.True(Run("IMPORT_RULE_LIST", new { FilePath = TempPath("out.xlsx"), TitleRowNumber = 1 }).Status);
            Assert.Equal(expected, new RuleInfo().Get().Select(m => m.SearchText + ">" + m.ReplaceText));
        }

        [Fact]
        public void ImportModifyNameFromExcel_StoresMatchingRowsAndWritesThem()
        {
            foreach (var type in new[] { "IMPORT_MODIFY_FOLDER_NAME_FROM_EXCEL_PATH_LIST", "IMPORT_MODIFY_FILE_NAME_FROM_EXCEL_PATH_LIST" })
            {
                var list = ImportNames(type);
                var stored = new FileListInfo().Get().Single();
                Assert.Equal((TempPath("a.txt"), "new"), (stored.FileInfo.LocalFilePath, stored.ExcelRow.NewName));
                Assert.Equal(new[] { TempPath("a.txt"), "new" }, ReadSheet(list)[1]);
            }
        }

        [Fact]
        public void ExportFileList_WritesPathsAndNewNames()
        {
            ImportNames("IMPORT_MODIFY_FILE_NAME_FROM_EXCEL_PATH_LIST");
            Assert.True(Run("EXPORT_FILE_LIST_TO_EXCEL", new { ParserFilePath = TempPath("export.xlsx"), SheetName = "列表" }).Status);
            Assert.Equal(new[] { new[] { "文件路径", "新名称" }, new[] { TempPath("a.txt"), "new" } }, ReadSheet(TempPath("export.xlsx")));
        }

        [Fact]
        public void ExportFileResult_IsEmptyUntilStartHasRun()
        {
            ImportNames("IMPORT_MODIFY_FILE_NAME_FROM_EXCEL_PATH_LIST");
            Assert.True(Run("EXPORT_FILE_RESULT_TO_EXCEL", new { ParserFilePath = TempPath("result.xlsx") }).Status);
            Assert.Equal(new[] { TempPath("a.txt"), "", "" }, ReadSheet(TempPath("result.xlsx"))[1]);
        }

        [Fact]
        public void ExcelCommands_CheckTheirData()
        {
            foreach (var type in new[] { "EXPORT_FILE_LIST_TO_EXCEL", "EXPORT_FILE_RESULT_TO_EXCEL", "EXPORT_RULE_LIST_TO_EXCEL", "IMPORT_RULE_LIST", "IMPORT_MODIFY_FILE_NAME_FROM_EXCEL_PATH_LIST" })
            {
                Assert.Equal("没有读取到参数！", (string)Run(type, "not json").Message);
                Assert.Equal("不能为空", (string)Run(type, new { SheetName = "Sheet1" }).Message);
            }
            var missing = new { FilePath = TempPath("none.xlsx"), ParserFilePath = TempPath("list.xlsx"), ExcelFilePath = TempPath("none.xlsx"), FileList = new[] { new { LocalFilePath = "a" } } };
            Assert.False(Run("IMPORT_RULE_LIST", missing).Status);
            Assert.StartsWith("文件不存在", (string)Run("IMPORT_MODIFY_FOLDER_NAME_FROM_EXCEL_PATH_LIST", missing).Message);
        }
    }
}
