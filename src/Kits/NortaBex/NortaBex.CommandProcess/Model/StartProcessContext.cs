using System.Collections.Generic;
using NortaBex.DataCommon.DataEnum;
using NortaBex.DataCommon.Model;
using NortaBex.DataLayer.BLL;
using FileListInfo = NortaBex.DataCommon.Model.FileListInfo;
using RuleInfo = NortaBex.DataCommon.Model.RuleInfo;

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
