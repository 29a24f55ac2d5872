namespace NortaBex.CommandProcess.Model
{
    /// <summary>
    /// 导入的请求体
    /// </summary>
    public class ImportRequestModel
    {
        /// <summary>
        /// 文件路径，绝对路径
        /// </summary>
        public string FilePath { get; set; }
        /// <summary>
        /// 标题行行号，从1开始
        /// </summary>
        public int TitleRowNumber { get; set; }
    }
}
