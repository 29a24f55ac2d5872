using System;
using System.Collections.Generic;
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
    /// 导入通过Excel文件夹重命名
    /// </summary>
    public static class ImportModifyFolderNameFromExcelPathListProcess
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
            var argData = new ImportModifyFolderNameFromExcelPathListRequestModel();
            argData = argData.JSONToObject<ImportModifyFolderNameFromExcelPathListRequestModel>(data);
            if (argData == null)
            {
                returnBox.Message = "没有读取到参数！";
                return returnBox;
            }
            if (argData.ParserFilePath == null || argData.ExcelFilePath == null || argData.FileList == null || argData.FileList.Count <= 0)
            {
                returnBox.Message = "不能为空";
                return returnBox;
            }

            var exportResult = NortaBex.CommonHelper.ExcelTemplate.ChangeFolderTemplate.ReadExcelTemplateInfo(
                argData.ExcelFilePath!,argData.SheetName!,
                (m) =>
                {
                    return new XCLNetTools.Entity.Office.ExcelHandler.FileExportResult() { FilePath = m.FilePath! };
                });
            if(exportResult.Status == false)
            {
                returnBox.Status = exportResult.Status;
                returnBox.Message = exportResult.Message;
                return returnBox;
            }

            List<NortaBex.DataCommon.Model.FileListInfo> processList = new List<NortaBex.DataCommon.Model.FileListInfo>();
            foreach (var item in exportResult.ReData)
            {
                foreach (var file in argData.FileList)
                {
                    if(file.LocalFilePath == item.Row.FilePath)
                    {
                        processList.Add(new NortaBex.DataCommon.Model.FileListInfo() { ExcelRow = item.Row, FileInfo = file });
                    }
                }
            }

            var itemList = CommandHandler.Info.GetCommandHandlerItemList();
            var importModifyFolderNameFromExcelPathListItem = itemList.FirstOrDefault(m => m.HandleName == CommandHandler.ImportModifyFolderNameFromExcelPathList_Str);
            #endregion
            returnBox = importModifyFolderNameFromExcelPathListItem.Active(argData.ParserFilePath! , argData.SheetName!,processList);
            return returnBox;
        }
    }
}
