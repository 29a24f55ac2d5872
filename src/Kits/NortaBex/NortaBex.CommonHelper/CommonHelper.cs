using System;
using System.Collections.Generic;
using System.Linq;
using NortaBex.DataCommon.Model.ExcelTemplate;
using NortaBex.DataLayer.Login.Model.Custom;
using NortaBex.ExcelHandler;
using XCLCMS.Data.Model.Customized.Net;
using XCLNetTools.Entity;
using XCLNetTools.Entity.Office.ExcelHandler;

namespace NortaBex.CommonHelper
{
    /// <summary>CMS数据帮助</summary>
    public static class XCLCommonUnitDataHelper
    {
        /// <summary>向CMS查询本机的授权用户</summary>
        public static MethodResult<UserInfoDetailModel> GetUserInfoFromSNFromCMSAPI() => XCLCMSClientApiHepler.GetUserInfoFromSN(CommandProcess.Common.GetHardWardId());
    }
}

namespace NortaBex.CommonHelper.ExcelTemplate
{
    /// <summary>重命名的Excel模板：第1行标题，A列路径，B列新名称</summary>
    public static class ChangeFolderTemplate
    {
        /// <summary>读取模板的各行</summary>
        public static MethodResult<List<ExcelTemplateItem<ChangeFolderTemplateRow>>> ReadExcelTemplateInfo(string excelFilePath, string sheetName, Func<ChangeFolderTemplateRow, FileExportResult> getExportResult)
        {
            var returnBox = new MethodResult<List<ExcelTemplateItem<ChangeFolderTemplateRow>>>();
            var readRet = ExcelSheetHandler.ReadSheet(excelFilePath, sheetName, 1);
            returnBox.Status = readRet.Status;
            returnBox.Message = readRet.Message;
            returnBox.ReData = readRet.ReData?.Select(m => new ChangeFolderTemplateRow() { FilePath = m.ElementAtOrDefault(0), NewName = m.ElementAtOrDefault(1) })
                .Select(m => new ExcelTemplateItem<ChangeFolderTemplateRow>() { Row = m, ExportResult = getExportResult(m) }).ToList();
            return returnBox;
        }
    }
}

namespace NortaBex.ExcelHandler
{
    /// <summary>用NPOI读写工作表</summary>
    public static class ExcelSheetHandler
    {
        /// <summary>标题和各行写成新工作簿的工作表</summary>
        public static MethodResult<bool> WriteSheet(string path, string sheetName, string[] titles, IEnumerable<string[]> rows)
        {
            var book = new NPOI.XSSF.UserModel.XSSFWorkbook();
            var sheet = book.CreateSheet(string.IsNullOrEmpty(sheetName) ? "Sheet1" : sheetName);
            foreach (var values in new[] { titles }.Concat(rows))
            {
                var row = sheet.CreateRow(sheet.PhysicalNumberOfRows);
                for (int i = 0; i < values.Length; i++)
                {
                    row.CreateCell(i).SetCellValue(values[i]);
                }
            }
            using (var stream = System.IO.File.Create(path))
            {
                book.Write(stream);
            }
            return new MethodResult<bool>(true);
        }

        /// <summary>读取工作表从firstRowIndex（从0开始）起的各行，没有该工作表时读第一个</summary>
        public static MethodResult<List<string[]>> ReadSheet(string path, string sheetName, int firstRowIndex)
        {
            if (!System.IO.File.Exists(path))
            {
                return new MethodResult<List<string[]>>() { Message = "文件不存在：" + path };
            }
            using (var stream = System.IO.File.OpenRead(path))
            {
                var book = NPOI.SS.UserModel.WorkbookFactory.Create(stream);
                var sheet = (string.IsNullOrEmpty(sheetName) ? null : book.GetSheet(sheetName)) ?? book.GetSheetAt(0);
                var list = new List<string[]>();
                for (int i = firstRowIndex; i <= sheet.LastRowNum; i++)
                {
                    var row = sheet.GetRow(i);
                    if (row != null)
                    {
                        list.Add(Enumerable.Range(0, Math.Max(0, (int)row.LastCellNum)).Select(j => row.GetCell(j)?.ToString() ?? "").ToArray());
                    }
                }
                return new MethodResult<List<string[]>>(list);
            }
        }
    }
}
