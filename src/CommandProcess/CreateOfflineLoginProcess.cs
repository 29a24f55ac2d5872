using System;
using System.Collections.Generic;
using XCLNetTools.Entity;
using NortaBex.SystemHelperKits;
using NortaBex.SystemHelperKits.CommandHandler;
using NortaBex.CommandProcess.Model;
using NortaBex.SystemHelperKits.SeedHandler;
using XCLNetTools.Generic;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 创建线下登录进程
    /// </summary>
    public static class CreateOfflineLoginProcess
    {
        /// <summary>
        /// 执行方法
        /// </summary>
        /// <returns></returns>
        public static MethodResult<string> Process()
        {
            var returnBox = new MethodResult<string>();

            var validate = CommandCheck.CheckCreateOfflineCode();
            if (validate.Status == true)
            {
                ISeedHandler seedHandler = SeedHandlerItemBase.Instance.GetSeedHanler();
                var itemList = SeedHandlerItemBase.Instance.GetSeedHandlerItemBaseItemList();

                List<String[]> Info1 = new List<string[]>();
                Info1.Add(new string[] { "Offline", "true" });
                var ret1 = CommandHandlerBase.Instance.GetProcessedRetBox(CommandHandler.BackupAppSettings_Str);
                if (ret1.Status == true)
                {
                    ret1 = CommandHandlerBase.Instance.GetProcessedRetBox(CommandHandler.UpdateAppSettings_Str, Info1);
                }
                if (ret1.Status == true)
                {
                    Double batchSize = 10;
                    Action<List<SeedHandlerItem>> batchProcessRet = new Action<List<SeedHandlerItem>>((sList) =>
                    {
                        foreach (SeedHandlerItem s in sList)
                        {
                            seedHandler.RollingSeed(s);
                        }
                        Console.WriteLine("开始休眠！");
                        System.Threading.Thread.Sleep(1000);
                        Console.WriteLine("完成休眠！");
                    });
                    if (ret1.Status == true)
                    {
                        ret1 = GenericHelperCategoryItems.Instance.BatchRun<List<SeedHandlerItem>>(itemList, batchSize, batchProcessRet);
                    }
                    List<string[]> info2 = new List<string[]>();
                    info2.Add(new string[] { "Offline", "false" });
                    var ret2 = CommandHandlerBase.Instance.GetProcessedRetBox(CommandHandler.UpdateAppSettings_Str, info2);
                    var ret3 = CommandHandlerBase.Instance.GetProcessedRetBox(CommandHandler.RestoreAppSettings_Str);
                    if (ret1.Status == true)
                    {
                        ret1 = ret3;
                    }
                    returnBox.Status = ret1.Status;
                    returnBox.Message = ret1.Message;
                    returnBox.ReData = ret1.ReData;
                }
                else
                {
                    returnBox.Message = "等级不足";
                }
            }
            else
            {
                returnBox.Message = validate.Message;
            }
            return returnBox;
        }
    }
}
