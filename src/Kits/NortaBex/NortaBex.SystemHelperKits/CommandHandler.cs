using System;
using System.Collections.Generic;
using System.Linq;
using NortaBex.CommandProcess.Model;
using NortaBex.DataLayer;
using NortaBex.DataLayer.BLL;
using NortaBex.DataLayer.Model;
using NortaBex.ExcelHandler;
using XCLCMS.Data.Model.Customized.Net;
using XCLNetTools.Entity;

namespace NortaBex.SystemHelperKits.CommandHandler
{
    /// <summary>命令处理项，各项的返回类型不同，所以Active返回dynamic</summary>
    public class CommandHandlerItemBase
    {
        /// <summary>处理名称</summary>
        public string HandleName { get; set; }

        /// <summary>处理方法</summary>
        public Func<object[], object> Handle { get; set; }

        /// <summary>执行</summary>
        public virtual dynamic Active(params object[] args) => Handle(args);
    }

    /// <summary>价格登录（激活）处理项</summary>
    public class PriceLoginHandlerItem : CommandHandlerItemBase
    {
        /// <summary>有账号和密码时激活，没有参数时取当前登录的授权信息</summary>
        public override dynamic Active(params object[] args)
        {
            if (args.Length >= 2)
            {
                return XCLCMSClientApiHepler.PriceLogin((string)args[0], (string)args[1]);
            }
            var ret = XCLCMSClientApiHepler.PriceLogin(DataUserInfoSaver.Info.LoginAccount, DataUserInfoSaver.Info.Token);
            return new MethodResult<LoginResponseModel>() { Status = ret.Status, Message = ret.Message, ReData = ret.ReData ?? new LoginResponseModel() { Message = ret.Message } };
        }

        /// <summary>当前账户绑定的机器数</summary>
        public MethodResult<int> GetBindMachine() => XCLCMSClientApiHepler.GetBindMachine();
    }

    /// <summary>命令处理器</summary>
    public class CommandHandler
    {
        public const string PriceLogin_Str = "PriceLogin";
        public const string AutoLogin_Str = "AutoLogin";
        public const string ExportFileListToExcel_Str = "ExportFileListToExcel";
        public const string ExportFileResultToExcel_Str = "ExportFileResultToExcel";
        public const string ExportRuleListToExcel_Str = "ExportRuleListToExcel";
        public const string ImportModifyFolderNameFromExcelPathList_Str = "ImportModifyFolderNameFromExcelPathList";
        public const string BackupAppSettings_Str = "BackupAppSettings";
        public const string UpdateAppSettings_Str = "UpdateAppSettings";
        public const string RestoreAppSettings_Str = "RestoreAppSettings";

        /// <summary>实例</summary>
        public static CommandHandler Info { get; } = new CommandHandler();

        /// <summary>价格登录处理项</summary>
        public static PriceLoginHandlerItem PriceLogin { get; } = new PriceLoginHandlerItem() { HandleName = PriceLogin_Str };

        /// <summary>所有处理项</summary>
        public List<CommandHandlerItemBase> GetCommandHandlerItemList() => new List<CommandHandlerItemBase>()
        {
            PriceLogin,
            new CommandHandlerItemBase() { HandleName = ExportFileListToExcel_Str, Handle = m => ExportFileList((string)m[0], (string)m[1]) },
            new CommandHandlerItemBase() { HandleName = ExportFileResultToExcel_Str, Handle = m => ExcelSheetHandler.WriteSheet((string)m[0], (string)m[1], new[] { "文件路径", "处理结果", "消息" },
                new FileListInfo().Get().Select(f => new[] { f.FileInfo?.LocalFilePath, f.ResultStatus == null ? "" : f.ResultStatus == true ? "成功" : "失败", f.ResultMessage })) },
            new CommandHandlerItemBase() { HandleName = ExportRuleListToExcel_Str, Handle = m => ExcelSheetHandler.WriteSheet((string)m[0], (string)m[1], new[] { "查找内容", "替换内容" },
                new RuleInfo().Get().Select(r => new[] { r.SearchText, r.ReplaceText })) },
            new CommandHandlerItemBase() { HandleName = ImportModifyFolderNameFromExcelPathList_Str, Handle = m =>
            {
                new FileListInfo().Save((List<DataCommon.Model.FileListInfo>)m[2]);
                return ExportFileList((string)m[0], (string)m[1]);
            } },
        };

        /// <summary>文件列表（路径和Excel中的新名称）写到Excel</summary>
        private static MethodResult<bool> ExportFileList(string path, string sheetName) => ExcelSheetHandler.WriteSheet(path, sheetName, new[] { "文件路径", "新名称" },
            new FileListInfo().Get().Select(f => new[] { f.FileInfo?.LocalFilePath, f.ExcelRow?.NewName }));
    }

    /// <summary>应用设置的备份、更新、还原</summary>
    public class CommandHandlerBase
    {
        /// <summary>实例</summary>
        public static CommandHandlerBase Instance { get; } = new CommandHandlerBase();

        /// <summary>执行名为name的应用设置处理，更新时info是各个[键, 值]</summary>
        public MethodResult<string> GetProcessedRetBox(string name, List<string[]> info = null)
        {
            var settings = DataStore.Read<Dictionary<string, string>>(AppSettingHandler.Store_Str);
            if (name == CommandHandler.BackupAppSettings_Str)
            {
                DataStore.Write(AppSettingHandler.Store_Str + "Backup", settings);
            }
            else if (name == CommandHandler.UpdateAppSettings_Str)
            {
                info.ForEach(m => settings[m[0]] = m[1]);
                DataStore.Write(AppSettingHandler.Store_Str, settings);
            }
            else if (name == CommandHandler.RestoreAppSettings_Str)
            {
                DataStore.Write(AppSettingHandler.Store_Str, DataStore.Read<Dictionary<string, string>>(AppSettingHandler.Store_Str + "Backup"));
            }
            else
            {
                return new MethodResult<string>() { Message = "未知的处理：" + name };
            }
            return new MethodResult<string>(name);
        }
    }
}
