using System.IO;
using System.Linq;
using System.Net;
using Xunit;

namespace NortaBex.Tests
{
    /// <summary>启动和不需要其他东西的三个信息命令</summary>
    public class InfoCommandTests : TestBase
    {
        [Fact]
        public void Dispatch_ParsesTypeNameOrNumberAndListsTypesOtherwise()
        {
            Assert.Contains("START", (string[])Run(null));
            Assert.Contains("GET_IP_ADDRESS", (string[])Run("NOPE"));
            Assert.Contains("LOGIN", (string[])Run("99"));
            Assert.Equal(Dns.GetHostName(), (string)Run("15").ReData.HostName);
        }

        [Fact]
        public void GetIPAddress_GivesHostNameAndAddresses()
        {
            var ret = Run("GET_IP_ADDRESS");
            Assert.True(ret.Status);
            Assert.Equal(Dns.GetHostName(), (string)ret.ReData.HostName);
            Assert.NotEmpty(ret.ReData.AddressInfoList);
        }

        [Fact]
        public void GetExcelTitleInfoList_ReadsFirstRowTitles()
        {
            var path = MakeExcel("titles.xlsx", new[] { "路径", "", "新名称" }, new[] { "a", "b", "c" });
            var ret = Run("GET_EXCEL_TITLE_INFO_LIST", new { ParserFilePath = path });
            Assert.True(ret.Status);
            Assert.Equal(new[] { "路径", "", "新名称" }, (string[])ret.ReData.ExcelHeadInfo);
            Assert.Equal(new[] { false, true, false }, ((System.Collections.Generic.List<CommandProcess.Model.ExcelTitleInfo>)ret.ReData.TitleList).Select(m => m.TitleIsEmpty));
        }

        [Fact]
        public void GetExcelTitleInfoList_MissingFileThrows()
        {
            Assert.Throws<FileNotFoundException>(() => Run("GET_EXCEL_TITLE_INFO_LIST", new { ParserFilePath = TempPath("none.xlsx") }));
        }

        [Fact]
        public void GetSystemFontList_SplitsEnglishAndChineseFonts()
        {
            var ret = Run("GET_SYSTEM_FONT_LIST");
            Assert.True(ret.Status);
            Assert.Equal(ret.ReData.FontList.Count, ret.ReData.EngFontList.Count + ret.ReData.CnFontList.Count);
        }
    }
}
