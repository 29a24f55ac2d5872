using Aspose.Words;
using XCLCMS.Data.CommonHelper.CmsWeb;
using XCLNetTools.Entity;
using NortaBex.BaseForm;
using NortaBex.DataAccess.Service;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 模板合并
    /// </summary>
    public class WordMerge : AbstractStartProcess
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
