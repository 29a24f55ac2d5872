namespace NortaBex.CommandProcess.Model
{ 
	/// <summary>
	/// 应用配置-首页公告项
	/// </summary>
	public class CMSAppConfigHomeNoticeItem
	{
		/// <summary>
		/// 级别类型
		/// </summary>
		public string LevelType { get;set;}
		/// <summary>
		/// 内容
		/// </summary>
		public string Content { get; set; }
	}
}
