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
        /// <summary>全部字体</summary>
        public List<FontInfoEntity> FontList { get; set; }
        /// <summary>英文字体</summary>
        public List<FontInfoEntity> EngFontList { get; set; }
        /// <summary>中文字体</summary>
        public List<FontInfoEntity> CnFontList { get; set; }
    }
}
