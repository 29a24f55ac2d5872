/*
 * Imports a file-name Excel path list by handing the request to the folder-name import, so both
 * imports share one code path.
 */
using System.Collections.Concurrent;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using NortaBex.DataCommon.Model;
using NortaBex.DataCommon.Model.ExcelTemplate;
using NortaBex.DataLayer.BLL;

namespace NortaBex.CommandProcess
{
    public static class ImportModifyFileNameFromExcelPathListProcess
    {
        /// <summary>与文件夹的导入相同：模板中与文件匹配的行成为文件列表</summary>
        public static MethodResult<bool> Process(string data)
        {
            // The raw data string is passed through unchanged, and the folder import supplies any
            // validation and result message.
            return ImportModifyFolderNameFromExcelPathListProcess.Process(data);
        }
    }
}
