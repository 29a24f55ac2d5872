using System;
using System.Linq;
using System.Text;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon.Model;
using XCLNetTools.Comprise.Net;
using XCLNetTools.Entity;
using XCLNetTools.StringHandle;

namespace NortaBex.CommandProcess
{
    /// <summary>程序入口：mono NortaBex.exe Type [Data]，结果以JSON输出</summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            try
            {
                Console.WriteLine(ConvertHelper.ObjectToJSON(Run(new MainArgsOption() { Type = args.ElementAtOrDefault(0), Data = args.ElementAtOrDefault(1) })));
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ConvertHelper.ObjectToJSON(new MethodResult<bool>() { Message = ex.Message }));
                return 1;
            }
        }

        /// <summary>执行参数类型对应的过程，没有或未知的类型时返回所有类型名</summary>
        public static object Run(MainArgsOption option)
        {
            if (!Enum.TryParse(option.Type, out Common.ArgOptionType type) || !Enum.IsDefined(typeof(Common.ArgOptionType), type))
            {
                return Enum.GetNames(typeof(Common.ArgOptionType));
            }
            switch (type)
            {
                case Common.ArgOptionType.LOGIN: return LoginProcess.Process(option.Data);
                case Common.ArgOptionType.ACTIVE: return ActiveProcess.Process(option.Data);
                case Common.ArgOptionType.AUTO_LOGIN: return Common.AutoLogin();
                case Common.ArgOptionType.GET_CMS_CONFIG: return Common.GetCMSAppConfig();
                case Common.ArgOptionType.LOGIN_OUT: return LoginOutProcess.Process();
                case Common.ArgOptionType.OFFLINE: return OfflineLoginProcess.Process(option.Data);
                case Common.ArgOptionType.CREATE_OFFLINE_CODE: return CreateOfflineLoginProcess.Process();
                case Common.ArgOptionType.REG: return RegProcess.Process(option.Data);
                case Common.ArgOptionType.EXPORT_FILE_LIST_TO_EXCEL: return ExportFileListToExcelProcess.Process(option.Data);
                case Common.ArgOptionType.EXPORT_FILE_RESULT_TO_EXCEL: return ExportFileResultToExcelProcess.Process(option.Data);
                case Common.ArgOptionType.EXPORT_RULE_LIST_TO_EXCEL: return ExportRuleListToExcelProcess.Process(option.Data);
                case Common.ArgOptionType.IMPORT_RULE_LIST: return ImportRuleListProcess.Process(option.Data);
                case Common.ArgOptionType.IMPORT_MODIFY_FILE_NAME_FROM_EXCEL_PATH_LIST: return ImportModifyFileNameFromExcelPathListProcess.Process(option.Data);
                case Common.ArgOptionType.IMPORT_MODIFY_FOLDER_NAME_FROM_EXCEL_PATH_LIST: return ImportModifyFolderNameFromExcelPathListProcess.Process(option.Data);
                case Common.ArgOptionType.START: return new StartProcess(new FileReplaceSetting().JSONToObject<FileReplaceSetting>(option.Data)).Process();
                case Common.ArgOptionType.GET_IP_ADDRESS: return GetIPAddressProcess.Process();
                case Common.ArgOptionType.GET_EXCEL_TITLE_INFO_LIST: return GetExcelTitleInfoListProcess.Process(option.Data);
                case Common.ArgOptionType.GET_SYSTEM_FONT_LIST:
                default: return GetSystemFontListProcess.Process();
            }
        }
    }
}
