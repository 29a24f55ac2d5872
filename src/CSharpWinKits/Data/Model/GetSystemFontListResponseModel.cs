using System.Collections.Generic;
using XCLNetTools.Entity;

namespace NortaBex.CommandProcess.Model
{
    /// <summary>
    /// 获取字体列表的响应实体
    /// </summary>
    public class GetSystemFontListResponseModel
    {
        /// <summary>
        /// 字体名称列表
        /// </summary>
        public List<KeyValue> FontNameList { get; set; }
    }
}
