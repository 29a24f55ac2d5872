using XCLNetTools.Entity;
using NortaBex.DataAccess.Service;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 文件名换名称处理
    /// </summary>
    public class ModifyFileName: AbstractStartProcess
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
