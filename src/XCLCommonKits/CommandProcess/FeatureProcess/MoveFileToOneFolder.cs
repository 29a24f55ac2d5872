using XCLNetTools.Entity;
using NortaBex.DataAccess.Service;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 将文件夹内的所有文件全部移动到一个文件夹内
    /// </summary>
    public class MoveFileToOneFolder : AbstractStartProcess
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
