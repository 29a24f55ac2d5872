using System.Collections.Generic;
using XCLCMS.Data.CommonHelper.Models;
using NortaBex.DataCommon.DataEnum;
using NortaBex.DataCommon.Model;
using NortaBex.DataLayer.BLL;

namespace NortaBex.CommandProcess.Model
{
    public class StartProcessContext  
    {
        public FileListInfo CurrentFile { get; set; }//每個檔案獨有的 , 而不是共用


        public FileReplaceSetting UserSettings { get; set; }

        public List<RuleInfo> CurrentRuleList { get; set; }

        public LogInfo Logger { get; set; }

        public List<FileMetadataInfo> MetadataInfoModelList { get; set; }

    }
}
