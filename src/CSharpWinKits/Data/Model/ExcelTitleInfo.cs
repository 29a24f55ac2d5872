namespace NortaBex.CommandProcess.Model
{ 
	/// <summary>
	/// Excel标题对像
	/// </summary>
	public class ExcelTitleInfo
	{
        /// <summary>
        /// 工作表
        /// </summary>
        public int SheetIndex { get; set; }
        /// <summary>
        /// 工作表名称
        /// </summary>
        public string SheetName { get; set; }
        /// <summary>
        /// 列序号
        /// </summary>
        public int ColumnIndex { get; set; }
        /// <summary>
        /// 标题名
        /// </summary>
        public string TitleName { get; set; }
        /// <summary>标题是否为空</summary>
        public bool TitleIsEmpty { get; set; }
    }
}
