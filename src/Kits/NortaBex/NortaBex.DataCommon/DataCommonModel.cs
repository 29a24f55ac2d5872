using System.Collections.Generic;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon.DataEnum;
using NortaBex.DataCommon.Model.ExcelTemplate;

namespace NortaBex.DataCommon.Model
{
    /// <summary>本地文件</summary>
    public class LocalFileInfo
    {
        /// <summary>本地文件路径</summary>
        public string LocalFilePath { get; set; }
    }

    /// <summary>文件列表项</summary>
    public class FileListInfo
    {
        /// <summary>文件</summary>
        public LocalFileInfo FileInfo { get; set; }
        /// <summary>对应的Excel行</summary>
        public ChangeFolderTemplateRow ExcelRow { get; set; }
        /// <summary>处理结果：是否成功，未处理时为空</summary>
        public bool? ResultStatus { get; set; }
        /// <summary>处理结果的消息</summary>
        public string ResultMessage { get; set; }
    }

    /// <summary>替换规则</summary>
    public class RuleInfo
    {
        /// <summary>名称中要查找的文本</summary>
        public string SearchText { get; set; }
        /// <summary>替换成的文本</summary>
        public string ReplaceText { get; set; }
    }

    /// <summary>开始处理的设置</summary>
    public class FileReplaceSetting
    {
        /// <summary>功能类型</summary>
        public UserSetting_FeatureTypeEnum FeatureType { get; set; }
        /// <summary>要处理的文件，为空时处理已保存的文件列表</summary>
        public List<LocalFileInfo> FileList { get; set; }
        /// <summary>移动文件的目标目录</summary>
        public string TargetFolder { get; set; }
        /// <summary>合并到的Word文件</summary>
        public string MergeFilePath { get; set; }
        /// <summary>转换到的编码</summary>
        public UserSetting_ChangeFileEncodeInfo_EncodeNameEnum EncodeName { get; set; }
        /// <summary>要设置的元数据</summary>
        public List<FileMetadataInfo> MetadataInfoList { get; set; }
    }
}

namespace NortaBex.DataCommon.Model.ExcelTemplate
{
    /// <summary>重命名模板的一行：A列路径，B列新名称</summary>
    public class ChangeFolderTemplateRow
    {
        public string FilePath { get; set; }
        public string NewName { get; set; }
    }

    /// <summary>读取模板的结果项</summary>
    public class ExcelTemplateItem<T>
    {
        public T Row { get; set; }
        public XCLNetTools.Entity.Office.ExcelHandler.FileExportResult ExportResult { get; set; }
    }
}

namespace NortaBex.DataCommon.DataEnum
{
    /// <summary>功能类型</summary>
    public enum UserSetting_FeatureTypeEnum
    {
        ModifyFileName,
        ModifyFileNameFromExcel,
        ModifyFolderNameFromExcel,
        MoveFileToOneFolder,
        PdfCompress,
        WordMerge,
        WordSplit,
        ChangeOfficeMetadata,
        ChangeTextFileEncode,
    }

    /// <summary>文本编码名称</summary>
    public enum UserSetting_ChangeFileEncodeInfo_EncodeNameEnum
    {
        Default,
        Default_ANSI,
        UTF16_LE,
        UTF16_BE,
        UTF16_LE_BOM,
        UTF16_BE_BOM,
        UTF8,
        UTF8_BOM,
    }
}
