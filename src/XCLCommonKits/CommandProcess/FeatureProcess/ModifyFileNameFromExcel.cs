/*
 * Renames a file to the new name taken from the spreadsheet, keeping its folder and original
 * extension; BasicCheck rejects an empty NewName before running CheckFile.
 */
using XCLNetTools.Entity;
using System.IO;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 修改文件名
    /// </summary>
    public  class ModifyFileNameFromExcel : AbstractStartProcess
    {
        
        public override MethodResult<bool> BasicCheck()
        {
            if (string.IsNullOrEmpty(NewName))
            {
                return new MethodResult<bool>() { Message = "Excel中没有新名称：" + FilePath };
            }
            return CheckFile();
        }

        public override MethodResult<bool> Process()
        {
            // The old extension is appended, so NewName "report" for "a.docx" gives "report.docx".
            return MoveFile(Path.Combine(Path.GetDirectoryName(FilePath), NewName + Path.GetExtension(FilePath)));
        }
    }
    
}
