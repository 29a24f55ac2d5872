using System;
using System.Collections.Generic;
using System.Linq;
using NortaBex.CommandProcess;
using NortaBex.CommandProcess.Model;
using NortaBex.DataLayer;
using NortaBex.DataLayer.Model;
using NortaBex.SystemHelperKits;
using NortaBex.SystemHelperKits.CommandHandler;
using NortaBex.SystemHelperKits.SeedHandler;
using XCLCMS.Data.Model.Customized.Net;
using XCLNetTools.Generic;
using Xunit;

namespace NortaBex.Tests
{
    /// <summary>账户、授权和CMS配置命令</summary>
    public class AccountCommandTests : TestBase
    {
        private static string Register()
        {
            var name = "u" + Guid.NewGuid().ToString("N");
            Assert.True(Run("REG", new { UserName = name, Pwd = "pwd", PwdConfirm = "pwd", Email = "a@b.c" }).Status);
            return name;
        }

        [Fact]
        public void Reg_AddsAccountAndRefusesBadInput()
        {
            Assert.Equal("没有读取到参数！", (string)Run("REG").Message);
            Assert.Equal("不能为空", (string)Run("REG", new { UserName = "x", Pwd = "1", PwdConfirm = "1" }).Message);
            Assert.Equal("两次输入的密码不一致", (string)Run("REG", new { UserName = "x", Pwd = "1", PwdConfirm = "2", Email = "a@b.c" }).Message);
            var name = Register();
            Assert.Equal("用户名已存在", (string)Run("REG", new { UserName = name, Pwd = "1", PwdConfirm = "1", Email = "a@b.c" }).Message);
        }

        [Fact]
        public void Login_KeepsUnpaidLoginUntilLoginOut()
        {
            var name = Register();
            Assert.False(Run("LOGIN", new { UserName = name, Pwd = "bad" }).Status);
            Assert.False(Run("LOGIN", new { UserName = name + "x", Pwd = "pwd" }).Status);
            var ret = Run("LOGIN", new { UserName = name, Pwd = "pwd" });
            LoginResponseModel model = ret.ReData;
            Assert.True(ret.Status);
            Assert.Equal((name, "a@b.c", false, false, false, 0, false), (model.UserName, model.Email, model.IsVIP, model.IsForever, model.IsEnterprise, model.RestDays, model.CanRunCommand));
            Assert.Equal(model.Token, DataStore.Read<DataUserInfoSaver>(nameof(DataUserInfoSaver)).Token);
            Assert.NotEmpty(model.Token);
            Assert.True(Run("LOGIN_OUT").Status);
            Assert.Null(DataStore.Read<DataUserInfoSaver>(nameof(DataUserInfoSaver)).Token);
        }

        [Fact]
        public void GetCMSConfig_HandsOnConfigAndCachesIt()
        {
            DataUserInfoSaver.Info.CMSConfigModel = null;
            GetCMSConfigResponseModel ret = Run("GET_CMS_CONFIG");
            Assert.Equal("11.0.0.0", ret.AppVersion.Version);
            Assert.NotEmpty(ret.AppHelpInfoList);
            Assert.NotEmpty(ret.HomeImageList);
            Assert.Equal(new object[] { ret.CMSConfigModel.HomeImageList, ret.CMSConfigModel.HomeNoticeList, ret.CMSConfigModel.HotFeatureRouteList, ret.CMSConfigModel.ProductList },
                new object[] { ret.HomeImageList, ret.HomeNoticeList, ret.HotFeatureRouteList, ret.ProductList });
            Assert.Same(ret, Run("GET_CMS_CONFIG"));
            Assert.NotNull(DataStore.Read<DataUserInfoSaver>(nameof(DataUserInfoSaver)).CMSConfigModel);
        }

        [Fact]
        public void LicenceCommands_AreRefused()
        {
            var refused = XCLCMSClientApiHepler.LicenceRefused_Msg;
            LoginResponseModel active = Run("ACTIVE", new { Username = "tom", PaassWord = "pwd" }).ReData;
            Assert.Equal((false, refused, false), (active.Status, active.Message, active.CanRunCommand));
            LoginResponseModel autoLogin = Run("AUTO_LOGIN");
            Assert.Equal((false, false, "登录失败"), (autoLogin.Status, autoLogin.CanRunDetail[0].Status, autoLogin.CanRunDetail[0].Reason));
            var offline = Run("OFFLINE", new { Email = "a@b.c", Code = "1234" });
            Assert.Equal((false, refused, false), ((bool)offline.Status, (string)offline.Message, (bool)offline.ReData.CanRunDetail[0].Status));
            Assert.Equal("不能为空", (string)Run("OFFLINE", new { Email = "a@b.c" }).Message);
            var offlineCode = Run("CREATE_OFFLINE_CODE");
            Assert.Equal((false, refused), ((bool)offlineCode.Status, (string)offlineCode.Message));
            Assert.False(Common.GetUserInfoFromSN().Status);
        }

        [Fact]
        public void AppSettings_BackupUpdateRestore()
        {
            var handler = CommandHandlerBase.Instance;
            handler.GetProcessedRetBox(CommandHandler.UpdateAppSettings_Str, new List<string[]>() { new[] { "Offline", "false" } });
            Assert.True(handler.GetProcessedRetBox(CommandHandler.BackupAppSettings_Str).Status);
            handler.GetProcessedRetBox(CommandHandler.UpdateAppSettings_Str, new List<string[]>() { new[] { "Offline", "true" } });
            Assert.Equal("true", DataStore.Read<Dictionary<string, string>>(AppSettingHandler.Store_Str)["Offline"]);
            handler.GetProcessedRetBox(CommandHandler.RestoreAppSettings_Str);
            Assert.Equal("false", DataStore.Read<Dictionary<string, string>>(AppSettingHandler.Store_Str)["Offline"]);
            Assert.False(handler.GetProcessedRetBox("Nope").Status);
        }

        [Fact]
        public void RollingSeed_GivesEachSeedANewSavedValue()
        {
            var itemList = SeedHandlerItemBase.Instance.GetSeedHandlerItemBaseItemList();
            var before = itemList.Select(m => m.SeedValue).ToList();
            itemList.ForEach(SeedHandlerItemBase.Instance.GetSeedHanler().RollingSeed);
            Assert.All(itemList.Zip(before, (m, old) => m.SeedValue != old), Assert.True);
            Assert.Equal(itemList.Select(m => m.SeedValue), SeedHandlerItemBase.Instance.GetSeedHandlerItemBaseItemList().Select(m => m.SeedValue));
        }

        [Fact]
        public void BatchRun_CallsActionOnConsecutiveBatches()
        {
            var batchList = new List<List<int>>();
            GenericHelperCategoryItems.Instance.BatchRun(Enumerable.Range(1, 25).ToList(), 10, batchList.Add);
            Assert.Equal(new[] { 10, 10, 5 }, batchList.Select(m => m.Count));
            Assert.Equal(Enumerable.Range(1, 25), batchList.SelectMany(m => m));
        }
    }
}
