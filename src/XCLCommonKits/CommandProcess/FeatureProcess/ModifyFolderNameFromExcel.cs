using XCLNetTools.Entity;
using XCLNetTools.Excel;
using XCLNetTools.StringHander;
using NortaBex.DataAccess.Service;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 修改目录的名称，将目录的名称换成excel的中文名称
    /// </summary>
    public class ModifyFolderNameFromExcel : AbstractStartProcess
    {
       

        public override MethodResult<bool> BasicCheck()
        {
           
           
            return new MethodResult<bool>();
        }

        public override MethodResult<bool> Process()
        {
           
            return new MethodResult<bool>();
        }
    }
}
