/*
 * Gathers files into the single target folder from user settings. BasicCheck requires that setting
 * before CheckFile, and Process creates the folder if needed and moves the file there under its
 * own file name.
 */
using XCLNetTools.Entity;
using System.IO;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>
    /// 将文件夹内的所有文件全部移动到一个文件夹内
    /// </summary>
    public class MoveFileToOneFolder : AbstractStartProcess
    {
     
        public override MethodResult<bool> BasicCheck()
        {
            if (string.IsNullOrEmpty(Context.UserSettings.TargetFolder))
            {
                return new MethodResult<bool>() { Message = "没有设置目标文件夹" };
            }
            return CheckFile();
        }

        public override MethodResult<bool> Process()
        {
            // CreateDirectory does nothing when the folder already exists, so it can run for every
            // file.
            Directory.CreateDirectory(Context.UserSettings.TargetFolder);
            return MoveFile(Path.Combine(Context.UserSettings.TargetFolder, Path.GetFileName(FilePath)));
        }
    }
}
