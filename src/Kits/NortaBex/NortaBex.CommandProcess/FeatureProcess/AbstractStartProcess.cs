using System.IO;
using System.Linq;
using NortaBex.CommandProcess.Model;
using XCLNetTools.Entity;

namespace NortaBex.CommandProcess.FeatureProcess
{
    /// <summary>功能处理的基类：处理上下文中的一个文件</summary>
    public abstract class AbstractStartProcess
    {
        /// <summary>处理上下文</summary>
        public StartProcessContext Context { get; set; }

        /// <summary>当前文件的路径</summary>
        protected string FilePath => Context.CurrentFile.FileInfo.LocalFilePath;

        /// <summary>当前文件在Excel中的新名称</summary>
        protected string NewName => Context.CurrentFile.ExcelRow?.NewName;

        /// <summary>基本检查</summary>
        public abstract MethodResult<bool> BasicCheck();

        /// <summary>处理</summary>
        public abstract MethodResult<bool> Process();

        /// <summary>检查文件存在，且扩展名是其中之一（没有给扩展名时不检查）</summary>
        protected MethodResult<bool> CheckFile(params string[] extensions)
        {
            if (!File.Exists(FilePath))
            {
                return new MethodResult<bool>() { Message = "文件不存在：" + FilePath };
            }
            if (extensions.Length > 0 && !extensions.Contains(Path.GetExtension(FilePath).ToLower()))
            {
                return new MethodResult<bool>() { Message = "不支持的文件类型：" + FilePath };
            }
            return new MethodResult<bool>(true);
        }

        /// <summary>把文件移动到新路径</summary>
        protected MethodResult<bool> MoveFile(string newPath)
        {
            if (newPath != FilePath)
            {
                File.Move(FilePath, newPath);
            }
            return new MethodResult<bool>(true) { Message = newPath };
        }
    }
}
