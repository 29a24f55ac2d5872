using System.Collections.Generic;

namespace NortaBex.CommandProcess.Model
{
	/// <summary>
	/// 应用配置-首页产品导航项
	/// </summary>
	public class CMSAppConfigProductItem
	{
        /// <summary>
        /// 链接地址
        /// </summary>
        public string Url { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 价格
        /// </summary>
        public int Price { get; set; }
        /// <summary>
        /// 卖点
        /// </summary>
        public List<string> SellingPoints { get; set; }
    }
}
