using System.Collections.Generic;
using System.Linq;
using XCLNetTools.Comprise.Net;
using XCLNetTools.Entity;
using NortaBex.SystemHelperKits;
using NortaBex.SystemHelperKits.CommandHandler;
using NortaBex.CommandProcess.Model;
using XCLNetTools.Entity.Office.ExcelHandler;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 获取Excel表头信息
    /// </summary>
    public static class GetExcelTitleInfoListProcess
    {
        /// <summary>
        /// 执行方法
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static MethodResult<GetExcelTitleInfoListResponseModel> Process(string data)
        {
            var returnBox = new MethodResult<GetExcelTitleInfoListResponseModel>() { ReData = new GetExcelTitleInfoListResponseModel() };
            var argData = new GetExcelTitleInfoListRequestModel();
            argData = argData.JSONToObject<GetExcelTitleInfoListRequestModel>(data);
            argData.ParserFilePath.CheckPath_ThrowEx();
            var headInfoArray = XCLNetTools.Entity.Office.ExcelHandler.ExcelHandler_NPOI.GetExcelSheetTitelRow(argData.ParserFilePath!);
            returnBox.ReData = new GetExcelTitleInfoListResponseModel();
            returnBox.ReData.TitleList = new List<ExcelTitleInfo>();
            returnBox.ReData.ExcelHeadInfo = headInfoArray;
            returnBox.ReData.TitleList.AddRange(headInfoArray.Select(m => new ExcelTitleInfo() { TitleName = m, TitleIsEmpty = string.IsNullOrEmpty(m) }).ToList());
            returnBox.Message = XCLNetTools.StringHandle.ConvertHelper.ObjectToJSON(returnBox.ReData);
            returnBox.Status = true;
            return returnBox;
        }
    }
}
