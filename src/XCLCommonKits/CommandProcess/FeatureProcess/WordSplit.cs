/*
 * Splits a .docx at page breaks. Body elements are copied in order into the current part. A new
 * empty part starts after any paragraph whose runs hold a page break. Each non-empty part is
 * written next to the source with a numbered suffix.
 */
using XCLNetTools.Entity;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 文档的拆分
    /// </summary>
    public class WordSplit : AbstractStartProcess
    {
      
        public override MethodResult<bool> BasicCheck()
        {
            return CheckFile(".docx");
        }

        public override MethodResult<bool> Process()
        {
            XWPFDocument document;
            using (var stream = File.OpenRead(FilePath))
            {
                document = new XWPFDocument(stream);
            }
            var partList = new List<XWPFDocument>() { new XWPFDocument() };
            foreach (var element in document.BodyElements)
            {
                // The paragraph that carries the break stays in the part it ends.
                WordMerge.AppendBodyElement(partList.Last(), element);
                if (element is XWPFParagraph paragraph && paragraph.Runs.Any(r => r.GetCTR().GetBrList().Any(m => m.type == ST_BrType.page)))
                {
                    partList.Add(new XWPFDocument());
                }
            }
            // This drops the empty part left when the document ends with a break: three elements
            // with a break in the last give parts of sizes 3 and 0, so one file.
            partList.RemoveAll(m => m.BodyElements.Count == 0);
            for (int i = 0; i < partList.Count; i++)
            {
                // "report.docx" yields "report_1.docx", "report_2.docx"; File.Create overwrites
                // any existing files with these names.
                using (var stream = File.Create(Path.Combine(Path.GetDirectoryName(FilePath), $"{Path.GetFileNameWithoutExtension(FilePath)}_{i + 1}.docx")))
                {
                    partList[i].Write(stream);
                }
            }
            return new MethodResult<bool>(true) { Message = $"拆分为{partList.Count}个文件" };
        }
    }
}
