/*
 * Compresses a PDF in place with PdfSharp. It opens the file for modification, turns on content
 * stream compression with the strongest Flate mode, rebuilds each page's content, and saves over
 * the original path.
 */
using XCLNetTools.Entity;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// PDF 压缩
    /// </summary>
    public class PdfCompress : AbstractStartProcess
    {
       
        public override MethodResult<bool> BasicCheck()
        {
            return CheckFile(".pdf");
        }

        public override MethodResult<bool> Process()
        {
            using (var document = PdfReader.Open(FilePath, PdfDocumentOpenMode.Modify))
            {
                document.Options.CompressContentStreams = true;
                document.Options.FlateEncodeMode = PdfFlateEncodeMode.BestCompression;
                document.Options.UseFlateDecoderForJpegImages = PdfUseFlateDecoderForJpegImages.Automatic;
                foreach (var page in document.Pages)
                {
                    page.Contents.CreateSingleContent();//读入的内容流要重新生成才会压缩
                }
                // The same path is the save target, so the source file is replaced by the
                // compressed result.
                document.Save(FilePath);
            }
            // True is returned whenever no exception escapes; errors from Open or Save reach the
            // caller.
            return new MethodResult<bool>(true);
        }
    }
}
