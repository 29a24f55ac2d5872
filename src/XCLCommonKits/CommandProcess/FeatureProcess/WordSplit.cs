using XCLNetTools.Entity;
using NortaBex.DataAccess.Service;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 文档的拆分
    /// </summary>
    public class WordSplit : AbstractStartProcess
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
