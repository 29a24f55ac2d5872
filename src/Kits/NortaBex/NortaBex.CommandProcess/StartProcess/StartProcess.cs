using com.melvivex.Magick.Coders;
using CommonHelper.BusinessException;
using CommonHelper.Extensions;
using ImageMagick;

using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;
using XCLNetTools.BigData.NPOI;
using XCLNetTools.Entity;
using XCLNetTools.Licence;
using NortaBex.CommandProcess.FeatureProcess;
using NortaBex.CommandProcess.FeatureProcess.Model;
using NortaBex.CommandProcess.Interface;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using NortaBex.DataCommon.DataEnum;
using NortaBex.DataCommon.Model;
using NortaBex.DataCommon.Model.ExcelTemplate;
using NortaBex.DataLayer.BLL;
using NortaBex.DataLayer.Business;
using NortaBex.Properties;
using NortaBex.WinFormKit;
using NortaBex.WinFormKit.BaseForm;
using XCLWinKitForCMS.BaseForm;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 开始处理
    /// </summary>
    public class StartProcess
    {
        private readonly object lockObj; //仅用于lock的对象
        private readonly NortaBex.DataLayer.BLL.LogInfo logInfo; 
        private readonly NortaBex.DataLayer.BLL.UserSetting _userSetting;
        private readonly NortaBex.DataLayer.BLL.FileListInfo _fileListInfo;
        private readonly NortaBex.DataLayer.BLL.RuleInfo _ruleInfo;
        /// <summary>
        /// 用户传入的文件
        /// </summary>
        private FileReplaceSetting fileReplaceSetting;

        /// <summary>
        /// 用户传入的替换方式
        /// </summary>
        private UserSetting_FeatureTypeEnum userSetting_FeatureType;
        /// <summary>
        /// 开始执行过程
        /// </summary>
        /// <returns></returns>
        public MethodResult<bool> Process()
        {
            var mr = new MethodResult<bool>();
            return mr;
        }
        /// <summary>
        /// 获取数据库的所有规则
        /// </summary>
        /// <returns></returns>
        private List<NortaBex.DataCommon.Model.RuleInfo> GetNoReplaceRuleInfoList()
        {
            List<NortaBex.DataCommon.Model.RuleInfo> rst = new List<NortaBex.DataCommon.Model.RuleInfo>();
           
            return rst;
        }
        private FeatureProcess.AbstractStartProcess GetProcess(StartProcessContext m)
        {
            return null;
        }

        private List<FileMetadataInfo> GetCopyRuleOpt()
        {
            List<FileMetadataInfo> list = new List<FileMetadataInfo> { };
            return list;
        }
    }
}
