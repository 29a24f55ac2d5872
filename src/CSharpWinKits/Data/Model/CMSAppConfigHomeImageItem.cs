namespace NortaBex.CommandProcess.Model
{ 
	/// <summary>
	/// 应用配置-首页图片项
	/// </summary>
	public class CMSAppConfigHomeImageItem
	{
        /// <summary>
        /// 图片地址
        /// </summary>
        public string Src { get; set; }
        /// <summary>
        /// 链接地址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
    }
}
