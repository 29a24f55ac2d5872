using System;

namespace NortaBex.CommandProcess.Model
{
    /// <summary>
    /// 命令行参数
    /// </summary>
    [Serializable]
    public class MainArgsOption
    {
        /// <summary>
        /// 参数类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 参考数据
        /// </summary>
        public string Data { get; set; }
    }
}
