using CommonHelper.Extensions;

using System.Collections.Concurrent;
using XCLNetTools.BigData.NPOI;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Interface;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using NortaBex.DataCommon.Model;
using NortaBex.DataCommon.Model.ExcelTemplate;
using NortaBex.DataLayer.BLL;
using NortaBex.DataLayer.Business;
using NortaBex.FileOperate.Convert;
using NortaBex.WinFormKit.BaseForm;

namespace NortaBex.CommandProcess
{
    public static class ImportModifyFileNameFromExcelPathListProcess
    {
        public static MethodResult<bool> Process(string data)
        {
            return null;
        }
    }
}
