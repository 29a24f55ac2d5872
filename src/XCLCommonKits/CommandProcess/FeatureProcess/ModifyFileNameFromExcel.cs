using XCLNetTools.Entity;
using XCLNetTools.Excel;
using NortaBex.DataAccess.Service;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 修改文件名
    /// </summary>
    public  class ModifyFileNameFromExcel : AbstractStartProcess
    {
        
        public override MethodResult<bool> BasicCheck()
        {
           
            return new MethodResult<bool>();
        }

        public override MethodResult<bool> Process()
        {
          
            return new MethodResult<bool>(true);
        }
    }
    
}
