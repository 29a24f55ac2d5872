using Aspose.Pdf;
using XCLNetTools.Entity;
using NortaBex.BaseForm;
using NortaBex.DataAccess.Service;
using Document = Aspose.Pdf.Document;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// PDF 压缩
    /// </summary>
    public class PdfCompress : AbstractStartProcess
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
