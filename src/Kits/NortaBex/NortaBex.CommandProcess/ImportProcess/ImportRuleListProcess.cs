using CommonHelper.Extensions;

using System.Collections.Concurrent;
using XCLNetTools.BigData.NPOI;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using NortaBex.DataCommon.Model;
using NortaBex.DataCommon.Model.ExcelTemplate;
using NortaBex.DataLayer.BLL;
using NortaBex.WinFormKit.BaseForm;

namespace NortaBex.CommandProcess
{
    public class ImportRuleListProcess
    {
        public static MethodResult<bool> Process(string data)
        {
            var m = new MethodResult<bool>();

            
            return m;
        }
    }
}
