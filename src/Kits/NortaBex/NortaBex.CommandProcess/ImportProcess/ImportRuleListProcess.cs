/*
 * Reads search-and-replace rules from an Excel sheet named in a JSON request and saves them
 * through the rule data layer. The request is parsed and its file path checked, then the sheet is
 * read from the given title row, and each row's first two cells become one rule.
 */
using System.Collections.Concurrent;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using NortaBex.DataCommon.Model;
using NortaBex.DataCommon.Model.ExcelTemplate;
using NortaBex.DataLayer.BLL;
using System.Linq;
using NortaBex.ExcelHandler;
using XCLNetTools.Comprise.Net;

namespace NortaBex.CommandProcess
{
    public class ImportRuleListProcess
    {
        public static MethodResult<bool> Process(string data)
        {
            var m = new MethodResult<bool>();
            var argData = new ImportRequestModel().JSONToObject<ImportRequestModel>(data);
            if (argData == null)
            {
                m.Message = "没有读取到参数！";
                return m;
            }
            if (string.IsNullOrEmpty(argData.FilePath))
            {
                m.Message = "不能为空";
                return m;
            }
            var readRet = ExcelSheetHandler.ReadSheet(argData.FilePath, null, argData.TitleRowNumber);
            m.Message = readRet.Message;
            // On a failed read, the reader's message is returned with Status left false.
            if (readRet.Status == true)
            {
                // Rows with no cells or an empty first cell are skipped. A missing second cell
                // gives an empty replace text, so a row holding just "a" becomes a rule that
                // replaces "a" with nothing.
                var ruleList = readRet.ReData.Where(r => r.Length > 0 && r[0] != "").Select(r => new NortaBex.DataCommon.Model.RuleInfo() { SearchText = r[0], ReplaceText = r.ElementAtOrDefault(1) ?? "" }).ToList();
                new NortaBex.DataLayer.BLL.RuleInfo().Save(ruleList);
                m.Status = m.ReData = true;
                m.Message = $"导入{ruleList.Count}条规则";
            }
            return m;
        }
    }
}
