using System.Collections.Generic;

namespace NortaBex.CommandProcess.Model
{
    /// <summary>
    /// 获取表标题信息的响应体
    /// </summary>
    public class GetExcelTitleInfoListResponseModel
    {
        /// <summary>
        /// 标题列表
        /// </summary>
        public List<ExcelTitleInfo> TitleList { get; set; }
        /// <summary>表头</summary>
        public string[] ExcelHeadInfo { get; set; }
    }
}
