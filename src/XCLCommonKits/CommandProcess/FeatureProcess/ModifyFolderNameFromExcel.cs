/*
 * Renames a folder to the spreadsheet's new name within the same parent folder. BasicCheck
 * requires the folder to exist and NewName to be non-empty. Process then moves the folder and
 * returns the new path as the message.
 */
using XCLNetTools.Entity;
using System.IO;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 修改目录的名称，将目录的名称换成excel的中文名称
    /// </summary>
    public class ModifyFolderNameFromExcel : AbstractStartProcess
    {
       

        public override MethodResult<bool> BasicCheck()
        {
            if (!Directory.Exists(FilePath))
            {
                return new MethodResult<bool>() { Message = "文件夹不存在：" + FilePath };
            }
            if (string.IsNullOrEmpty(NewName))
            {
                return new MethodResult<bool>() { Message = "Excel中没有新名称：" + FilePath };
            }
            return new MethodResult<bool>(true);
        }

        public override MethodResult<bool> Process()
        {
            // The trailing separator is trimmed because GetDirectoryName("C:\a\b\") returns
            // "C:\a\b", which would place the target inside the folder itself; trimmed, "C:\a\b"
            // gives the parent "C:\a".
            var newPath = Path.Combine(Path.GetDirectoryName(FilePath.TrimEnd(Path.DirectorySeparatorChar)), NewName);
            Directory.Move(FilePath, newPath);
            return new MethodResult<bool>(true) { Message = newPath };
        }
    }
}
