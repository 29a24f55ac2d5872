using System;
using System.Collections.Generic;
using NortaBex.CommonHelper;
using NortaBex.DataLayer;
using NortaBex.DataLayer.Model;
using XCLCMS.Data.Model.Customized.Net;
using XCLNetTools.Entity;

namespace NortaBex.SystemHelperKits
{
    /// <summary>应用设置</summary>
    public class AppSettingHandler
    {
        public const string Store_Str = "AppSetting";
        public const string HardWareId_Str = "HardWareId";
        public const string Offline_Str = "Offline";
    }

    /// <summary>应用设置项</summary>
    public class AppSettingHandlerItemBase
    {
        /// <summary>所有设置项</summary>
        public static List<AppSettingHandlerItemBase> ItemList { get; } = new List<AppSettingHandlerItemBase>()
        {
            new AppSettingHandlerItemBase() { ItemName = AppSettingHandler.HardWareId_Str },
            new AppSettingHandlerItemBase() { ItemName = AppSettingHandler.Offline_Str },
        };

        /// <summary>设置名</summary>
        public string ItemName { get; set; }

        /// <summary>写入该设置</summary>
        public MethodResult<string> UpdateValue(string value) => CommandHandler.CommandHandlerBase.Instance.GetProcessedRetBox(
            CommandHandler.CommandHandler.UpdateAppSettings_Str, new List<string[]>() { new[] { ItemName, value } });
    }

    /// <summary>命令检查</summary>
    public class CommandCheck
    {
        /// <summary>是否有保存的登录，且授权认可</summary>
        public bool CheckLoginStatus() => !string.IsNullOrEmpty(DataUserInfoSaver.Info.Token) && CheckCreateOfflineCode().Status;

        /// <summary>授权是否认可本机的用户，不认可时带上拒绝的消息</summary>
        public static MethodResult<bool> CheckCreateOfflineCode()
        {
            var ret = XCLCommonUnitDataHelper.GetUserInfoFromSNFromCMSAPI();
            return new MethodResult<bool>() { Status = ret.Status, ReData = ret.Status, Message = ret.Message };
        }
    }
}

namespace NortaBex.SystemHelperKits.AccountHandler
{
    /// <summary>账户处理项</summary>
    public class AccountHandlerItemBase
    {
        /// <summary>处理名称</summary>
        public string HandleName { get; set; }

        /// <summary>用本机硬件ID自动登录</summary>
        public MethodResult<bool> Active(string hardwareId) => XCLCMSClientApiHepler.AutoLogin(hardwareId);
    }

    /// <summary>账户处理器</summary>
    public class AccountHandler
    {
        public const string AutoLogin_Str = "AutoLogin";

        /// <summary>实例</summary>
        public static AccountHandler Info { get; } = new AccountHandler();

        /// <summary>所有处理项</summary>
        public List<AccountHandlerItemBase> GetCommandHandlerItemList() => new List<AccountHandlerItemBase>() { new AccountHandlerItemBase() { HandleName = AutoLogin_Str } };
    }
}

namespace NortaBex.SystemHelperKits.SeedHandler
{
    /// <summary>种子处理</summary>
    public interface ISeedHandler
    {
        /// <summary>给种子换一个新值</summary>
        void RollingSeed(SeedHandlerItem item);
    }

    /// <summary>种子</summary>
    public class SeedHandlerItem
    {
        public string SeedName { get; set; }
        public string SeedValue { get; set; }
    }

    /// <summary>种子列表，保存在Data目录</summary>
    public class SeedHandlerItemBase : ISeedHandler
    {
        private List<SeedHandlerItem> itemList = new List<SeedHandlerItem>();

        /// <summary>实例</summary>
        public static SeedHandlerItemBase Instance { get; } = new SeedHandlerItemBase();

        /// <summary>种子处理</summary>
        public ISeedHandler GetSeedHanler() => this;

        /// <summary>保存的种子，没有时为一个离线码种子</summary>
        public List<SeedHandlerItem> GetSeedHandlerItemBaseItemList()
        {
            itemList = DataStore.Read<List<SeedHandlerItem>>("Seed");
            if (itemList.Count == 0)
            {
                itemList.Add(new SeedHandlerItem() { SeedName = "OfflineCode" });
            }
            return itemList;
        }

        /// <summary>给种子换一个新值并保存</summary>
        public void RollingSeed(SeedHandlerItem item)
        {
            item.SeedValue = Guid.NewGuid().ToString("N");
            DataStore.Write("Seed", itemList);
        }
    }
}
