using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using NortaBex.DataLayer.BLL;
using NPOI.XWPF.UserModel;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace NortaBex.Tests
{
    /// <summary>START和九个功能</summary>
    public class StartFeatureTests : TestBase
    {
        /// <summary>用功能、附加设置和文件执行START</summary>
        private static dynamic Start(string featureType, object setting, params string[] files)
        {
            var data = JObject.FromObject(setting ?? new object());
            data["FeatureType"] = featureType;
            data["FileList"] = JArray.FromObject(files.Select(m => new { LocalFilePath = m }));
            return Run("START", data.ToString());
        }

        private string MakeFile(string name, string text)
        {
            File.WriteAllText(TempPath(name), text);
            return TempPath(name);
        }

        /// <summary>写一个docx，每个字符串一段，"|"表示分页</summary>
        private string MakeDocx(string name, params string[] paragraphs)
        {
            var document = new XWPFDocument();
            foreach (var text in paragraphs)
            {
                var run = document.CreateParagraph().CreateRun();
                run.SetText(text.TrimEnd('|'));
                if (text.EndsWith("|"))
                {
                    run.AddBreak(BreakType.PAGE);
                }
            }
            using (var stream = File.Create(TempPath(name)))
            {
                document.Write(stream);
            }
            return TempPath(name);
        }

        private static string[] DocxText(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return new XWPFDocument(stream).Paragraphs.Select(m => m.Text.Trim()).ToArray();
            }
        }

        private string MakePdf(string name, bool compress)
        {
            var document = new PdfDocument();
            document.Options.NoCompression = !compress;
            document.Options.CompressContentStreams = compress;
            using (var graphics = XGraphics.FromPdfPage(document.AddPage()))
            {
                for (int i = 0; i < 2000; i++)
                {
                    graphics.DrawLine(XPens.Black, i % 500, 10, 500 - i % 500, 700);
                }
            }
            document.Save(TempPath(name));
            return TempPath(name);
        }

        [Fact]
        public void ModifyFileName_ReplacesRuleTextAndRecordsResult()
        {
            new RuleInfo().Save(new List<DataCommon.Model.RuleInfo>() { new DataCommon.Model.RuleInfo() { SearchText = "旧", ReplaceText = "新" }, new DataCommon.Model.RuleInfo() { SearchText = "draft", ReplaceText = "" } });
            var ret = Start("ModifyFileName", null, MakeFile("旧报告draft.txt", "x"), TempPath("none.txt"));
            Assert.Equal((true, false, "成功1个，失败1个"), ((bool)ret.Status, (bool)ret.ReData, (string)ret.Message));
            Assert.True(File.Exists(TempPath("新报告.txt")));
            Assert.Equal(new bool?[] { true, false }, new FileListInfo().Get().Select(m => m.ResultStatus));
            Assert.Contains(new LogInfo().Get(), m => m.Contains(TempPath("none.txt")) && m.Contains("失败"));
        }

        [Fact]
        public void ModifyFileNameFromExcel_RenamesStoredFilesToTheirExcelRow()
        {
            var file = MakeFile("a.txt", "x");
            var template = MakeExcel("names.xlsx", new[] { "路径", "新名称" }, new[] { file, "甲" });
            Run("IMPORT_MODIFY_FILE_NAME_FROM_EXCEL_PATH_LIST", new { ParserFilePath = TempPath("list.xlsx"), ExcelFilePath = template, FileList = new[] { new { LocalFilePath = file } } });
            Assert.True(Run("START", "{\"FeatureType\":\"ModifyFileNameFromExcel\"}").ReData);
            Assert.True(File.Exists(TempPath("甲.txt")));
            Run("EXPORT_FILE_RESULT_TO_EXCEL", new { ParserFilePath = TempPath("result.xlsx") });
            Assert.Equal("成功", ExcelHandler.ExcelSheetHandler.ReadSheet(TempPath("result.xlsx"), null, 1).ReData[0][1]);
        }

        [Fact]
        public void ModifyFolderNameFromExcel_RenamesTheFolder()
        {
            Directory.CreateDirectory(TempPath("dirA"));
            var template = MakeExcel("names.xlsx", new[] { "路径", "新名称" }, new[] { TempPath("dirA"), "dirB" });
            Run("IMPORT_MODIFY_FOLDER_NAME_FROM_EXCEL_PATH_LIST", new { ParserFilePath = TempPath("list.xlsx"), ExcelFilePath = template, FileList = new[] { new { LocalFilePath = TempPath("dirA") } } });
            Assert.True(Run("START", "{\"FeatureType\":\"ModifyFolderNameFromExcel\"}").ReData);
            Assert.True(Directory.Exists(TempPath("dirB")));
        }

        [Fact]
        public void MoveFileToOneFolder_MovesIntoNewTargetFolder()
        {
            Assert.True(Start("MoveFileToOneFolder", new { TargetFolder = TempPath("all") }, MakeFile("a.txt", "x")).ReData);
            Assert.True(File.Exists(Path.Combine(TempPath("all"), "a.txt")));
            Assert.Equal(TempPath("all"), new UserSetting().Get().TargetFolder);
        }

        [Fact]
        public void PdfCompress_RewritesSmallerInPlace()
        {
            var path = MakePdf("a.pdf", false);
            var size = new FileInfo(path).Length;
            Assert.True(Start("PdfCompress", null, path).ReData);
            Assert.True(new FileInfo(path).Length < size / 2);
            Assert.Equal(1, PdfReader.Open(path, PdfDocumentOpenMode.Import).PageCount);
        }

        [Fact]
        public void WordMerge_FirstFileStartsMergeFileOthersAppend()
        {
            var ret = Start("WordMerge", new { MergeFilePath = TempPath("merged.docx") }, MakeDocx("a.docx", "一", "二"), MakeDocx("b.docx", "三"));
            Assert.True(ret.ReData);
            Assert.Equal(new[] { "一", "二", "三" }, DocxText(TempPath("merged.docx")));
        }

        [Fact]
        public void WordSplit_WritesPartsBetweenPageBreaks()
        {
            Assert.True(Start("WordSplit", null, MakeDocx("a.docx", "一", "二|", "三")).ReData);
            Assert.Equal(new[] { "一", "二" }, DocxText(TempPath("a_1.docx")));
            Assert.Equal(new[] { "三" }, DocxText(TempPath("a_2.docx")));
            Assert.False(File.Exists(TempPath("a_3.docx")));
        }

        [Fact]
        public void ChangeOfficeMetadata_SetsDocxAndPdfProperties()
        {
            var metadata = new { MetadataInfoList = new[] { new { KeyValuesList = new[] { new { MetadataName = "Author", MetadataValue = "张三" }, new { MetadataName = "Purpose", MetadataValue = "测试" }, new { MetadataName = "Title", MetadataValue = "标题" }, new { MetadataName = "Subject", MetadataValue = "主题" }, new { MetadataName = "Project", MetadataValue = "P1" } } } } };
            var ret = Start("ChangeOfficeMetadata", metadata, MakeDocx("a.docx", "一"), MakePdf("a.pdf", true), MakeFile("a.txt", "x"));
            Assert.Equal("成功2个，失败1个", (string)ret.Message);
            using (var stream = File.OpenRead(TempPath("a.docx")))
            {
                var properties = new XWPFDocument(stream).GetProperties();
                Assert.Equal(("张三", "标题", "测试"), (properties.CoreProperties.Creator, properties.CoreProperties.Title, (string)properties.CustomProperties.GetProperty("Purpose").Item));
                Assert.Equal(("主题", "P1"), (properties.CoreProperties.Subject, (string)properties.CustomProperties.GetProperty("Project").Item));
            }
            var info = PdfReader.Open(TempPath("a.pdf"), PdfDocumentOpenMode.Import).Info;
            Assert.Equal(("张三", "标题", "测试", "主题", "P1"), (info.Author, info.Title, info.Elements.GetString("/Purpose"), info.Subject, info.Elements.GetString("/Project")));
        }

        [Fact]
        public void ChangeTextFileEncode_RewritesInTheSettingsEncoding()
        {
            var path = TempPath("a.txt");
            File.WriteAllText(path, "中文文本 text", new UTF8Encoding(true));
            Assert.True(Start("ChangeTextFileEncode", new { EncodeName = "UTF16_LE" }, path).ReData);
            Assert.Equal(new UnicodeEncoding(false, false).GetBytes("中文文本 text"), File.ReadAllBytes(path));
            File.WriteAllText(path, "café", new UTF8Encoding(true));
            Assert.True(Start("ChangeTextFileEncode", new { EncodeName = "Default_ANSI" }, path).ReData);
            Assert.Equal(Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage).GetBytes("café"), File.ReadAllBytes(path));
        }

        [Fact]
        public void Start_RefusesMissingDataAndFilesOfAnotherKind()
        {
            Assert.Equal("没有读取到参数！", (string)Run("START").Message);
            var path = MakeFile("a.txt", "x");
            Assert.Equal("成功0个，失败1个", (string)Start("PdfCompress", null, path).Message);
            Assert.StartsWith("不支持的文件类型", new FileListInfo().Get().Single().ResultMessage);
            Assert.Equal("x", File.ReadAllText(path));
        }
    }
}
