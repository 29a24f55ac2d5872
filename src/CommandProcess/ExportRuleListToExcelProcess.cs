using System.Linq;
using XCLNetTools.Comprise.Net;
using XCLNetTools.Entity;
using NortaBex.SystemHelperKits;
using NortaBex.SystemHelperKits.CommandHandler;
using XCLCMS.Data.Model.Custom.Net;
using XCLCMS.Data.Model.Custom;
using NortaBex.CommandProcess.Model;
using NortaBex.CommonHelper;
using NortaBex.ExcelHandler;
using NortaBex.DataLayer;
using XCLCMS.Data.Model.Database;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 导出规则到Excel
    /// </summary>
    public static class ExportRuleListToExcelProcess
    {
        /// <summary>
        /// 执行流程
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static XCLNetTools.Entity.MethodResult<bool> Process(string data)
        {
            XCLNetTools.Entity.MethodResult<bool> returnBox = new MethodResult<bool>();
            CommandCheck check = new CommandCheck();
            #region 检验
            var argData = new ExportRuleListToExcelRequestModel();
            argData = argData.JSONToObject<ExportRuleListToExcelRequestModel>(data);
            if (argData == null)
            {
                returnBox.Message = "没有读取到参数！";
                return returnBox;
            }
            if (argData.ParserFilePath == null )
            {
                returnBox.Message = "不能为空";
                return returnBox;
            }
            var itemList = CommandHandler.Info.GetCommandHandlerItemList();
            var exportRuleListToExcelItem = itemList.FirstOrDefault(m => m.HandleName == CommandHandler.ExportRuleListToExcel_Str);
            #endregion
            returnBox = exportRuleListToExcelItem.Active(argData.ParserFilePath,argData.SheetName);
            return returnBox;
        }
    }
}
