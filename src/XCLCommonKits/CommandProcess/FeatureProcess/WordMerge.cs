/*
 * Appends .docx files onto one merge target set in user settings. When the target does not yet
 * exist, the current file is copied to become it. Each later file has its paragraphs and tables
 * appended in order, then the target is rewritten. WordSplit also uses AppendBodyElement to copy
 * elements into new documents.
 */
using XCLNetTools.Entity;
using System.IO;
using System.Linq;
using NPOI.XWPF.UserModel;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 模板合并
    /// </summary>
    public class WordMerge : AbstractStartProcess
    {
        
        public override MethodResult<bool> BasicCheck()
        {
            if (string.IsNullOrEmpty(Context.UserSettings.MergeFilePath))
            {
                return new MethodResult<bool>() { Message = "没有设置合并到的文件" };
            }
            return CheckFile(".docx");
        }

        public override MethodResult<bool> Process()
        {
            var mergeFilePath = Context.UserSettings.MergeFilePath;
            if (!File.Exists(mergeFilePath))
            {
                File.Copy(FilePath, mergeFilePath);
                return new MethodResult<bool>(true);
            }
            XWPFDocument mergeDocument;
            // The target is read fully and its stream closed before File.Create at the end
            // truncates that same path.
            using (var stream = File.OpenRead(mergeFilePath))
            {
                mergeDocument = new XWPFDocument(stream);
            }
            using (var stream = File.OpenRead(FilePath))
            {
                // Body elements other than paragraphs and tables are skipped by AppendBodyElement.
                new XWPFDocument(stream).BodyElements.ToList().ForEach(m => AppendBodyElement(mergeDocument, m));
            }
            using (var stream = File.Create(mergeFilePath))
            {
                mergeDocument.Write(stream);
            }
            return new MethodResult<bool>(true);
        }

        /// <summary>把段落或表格加到文档末尾</summary>
        internal static void AppendBodyElement(XWPFDocument document, IBodyElement element)
        {
            if (element is XWPFParagraph paragraph)
            {
                // CreateParagraph adds an empty placeholder at the end, and SetParagraph then
                // overwrites that last slot with the source paragraph.
                document.CreateParagraph();
                document.SetParagraph(paragraph, document.Paragraphs.Count - 1);
            }
            else if (element is XWPFTable table)
            {
                // Tables use the same placeholder step: the new empty table at index Count - 1 is
                // replaced by the source table.
                document.CreateTable();
                document.SetTable(document.Tables.Count - 1, table);
            }
        }
    }
}
