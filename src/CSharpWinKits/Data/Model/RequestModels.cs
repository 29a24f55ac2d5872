using System.Collections.Generic;
using NortaBex.DataCommon.Model;

namespace NortaBex.CommandProcess.Model
{
    /// <summary>激活（价格登录）的请求体</summary>
    public class PriceLoginRequestModel
    {
        public string Username { get; set; }
        public string PaassWord { get; set; }
    }

    /// <summary>获取Excel表头的请求体</summary>
    public class GetExcelTitleInfoListRequestModel
    {
        /// <summary>Excel文件路径</summary>
        public string ParserFilePath { get; set; }
    }

    /// <summary>导出文件列表到Excel的请求体</summary>
    public class ExportFileListToExcelRequestModel : GetExcelTitleInfoListRequestModel
    {
        /// <summary>工作表名称</summary>
        public string SheetName { get; set; }
    }

    /// <summary>导出文件处理结果到Excel的请求体</summary>
    public class ExportFileResultToExcelRequestModel : ExportFileListToExcelRequestModel { }

    /// <summary>导出规则到Excel的请求体</summary>
    public class ExportRuleListToExcelRequestModel : ExportFileListToExcelRequestModel { }

    /// <summary>从Excel导入重命名列表的请求体</summary>
    public class ImportModifyFolderNameFromExcelPathListRequestModel : ExportFileListToExcelRequestModel
    {
        /// <summary>Excel模板路径</summary>
        public string ExcelFilePath { get; set; }
        /// <summary>要处理的文件</summary>
        public List<LocalFileInfo> FileList { get; set; }
    }

    /// <summary>文件元数据</summary>
    public class FileMetadataInfo
    {
        /// <summary>元数据项</summary>
        public List<FileMetadataKeyValuesItem> KeyValuesList { get; set; }

        /// <summary>元数据的名称和值</summary>
        public class FileMetadataKeyValuesItem
        {
            public string MetadataName { get; set; }
            public string MetadataValue { get; set; }
        }
    }
}
