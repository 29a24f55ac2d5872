// 替身：代替作者的CMS网络服务（账户、授权、首页配置）及其客户端 XCLCMSClientApiHepler，不可获得。
// 进程内运行，不联网：服务器时间取本机时钟；客户端日志和账户存放在 Data/；配置读取 exe 旁边的 cms-config.json；
// 授权（激活、绑定机器、从SN取用户、自动登录、离线登录）一律拒绝。
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using NortaBex.CommandProcess.Model;
using NortaBex.DataLayer;
using NortaBex.DataLayer.Login.Model.Custom;
using NortaBex.DataLayer.Model;
using XCLCMS.Data.Model.Custom;
using XCLCMS.Data.Model.Custom.Net;
using XCLCMS.Data.Model.Database;
using XCLCMS.Data.Model.Database.Net;
using XCLCMS.Data.WebAPIEntity;
using XCLNetTools.Entity;

namespace XCLCMS.Data.Model.Customized.Net
{
    /// <summary>CMS接口客户端（替身）</summary>
    public static class XCLCMSClientApiHepler
    {
        /// <summary>授权服务拒绝时的消息</summary>
        public const string LicenceRefused_Msg = "授权服务拒绝：当前账户没有有效的授权";

        private static MethodResult<T> Refuse<T>() => new MethodResult<T>() { Message = LicenceRefused_Msg };

        /// <summary>读取CMS配置：系统配置、应用版本、帮助列表</summary>
        public static MethodResult<(MethodResult<CMSConfigEntity> sysConfigModelBox, MethodResult<AppVersionEntity> appVersionBox, MethodResult<List<AppHelpEntity>> appHelpListBox)> GetCMSConfigData()
        {
            var config = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cms-config.json")));
            return new MethodResult<(MethodResult<CMSConfigEntity>, MethodResult<AppVersionEntity>, MethodResult<List<AppHelpEntity>>)>((
                new MethodResult<CMSConfigEntity>(config["SysConfig"].ToObject<CMSConfigEntity>()),
                new MethodResult<AppVersionEntity>(config["AppVersion"].ToObject<AppVersionEntity>()),
                new MethodResult<List<AppHelpEntity>>(config["AppHelpList"].ToObject<List<AppHelpEntity>>())));
        }

        /// <summary>服务器时间</summary>
        public static MethodResult<ServerTimeEntity> GetServerTime() => new MethodResult<ServerTimeEntity>(new ServerTimeEntity() { server_time = DateTime.Now });

        /// <summary>记录客户端操作日志</summary>
        public static MethodResult<bool> AddClientOperationLog(ClientOperationLogData data)
        {
            var list = DataStore.Read<List<ClientOperationLogData>>("CMSClientOperationLog");
            list.Add(data);
            DataStore.Write("CMSClientOperationLog", list);
            return new MethodResult<bool>(true);
        }

        /// <summary>注册账户</summary>
        public static MethodResult<LoginResponse> Register(string userName, string pwd, string email)
        {
            var list = DataStore.Read<List<UserInfoEntity>>("CMSUserInfo");
            if (list.Any(m => m.UserName == userName))
            {
                return new MethodResult<LoginResponse>() { Message = "用户名已存在" };
            }
            var user = new UserInfoEntity() { UserInfoID = list.Count + 1, UserName = userName, PwdHash = Hash(pwd), Email = email };
            list.Add(user);
            DataStore.Write("CMSUserInfo", list);
            return new MethodResult<LoginResponse>(new LoginResponse() { UserInfoID = user.UserInfoID, UserName = userName, Email = email, Status = true }) { Message = "注册成功" };
        }

        /// <summary>用户名和密码登录，授权字段都是未付费</summary>
        public static MethodResult<LoginResponse> Login(string userName, string pwd)
        {
            var user = DataStore.Read<List<UserInfoEntity>>("CMSUserInfo").FirstOrDefault(m => m.UserName == userName && m.PwdHash == Hash(pwd));
            if (user == null)
            {
                return new MethodResult<LoginResponse>() { Message = "用户名或密码错误" };
            }
            return new MethodResult<LoginResponse>(new LoginResponse() { UserInfoID = user.UserInfoID, UserName = user.UserName, Email = user.Email, Token = Guid.NewGuid().ToString("N"), Status = true }) { Message = "登录成功" };
        }

        /// <summary>价格登录（激活）：授权服务，拒绝</summary>
        public static MethodResult<LoginResponse> PriceLogin(string userName, string pwd) => Refuse<LoginResponse>();

        /// <summary>绑定的机器数：授权服务，拒绝</summary>
        public static MethodResult<int> GetBindMachine() => Refuse<int>();

        /// <summary>从SN获取授权用户：授权服务，拒绝</summary>
        public static MethodResult<UserInfoDetailModel> GetUserInfoFromSN(string hardwareId) => Refuse<UserInfoDetailModel>();

        /// <summary>自动登录：授权服务，拒绝</summary>
        public static MethodResult<bool> AutoLogin(string hardwareId) => Refuse<bool>();

        /// <summary>离线登录：授权服务，拒绝</summary>
        public static MethodResult<LoginResponse> OfflineLogin(string email, string code) => Refuse<LoginResponse>();

        private static string Hash(string pwd)
        {
            using (var sha = SHA256.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(pwd)).Select(b => b.ToString("x2")));
            }
        }
    }

    /// <summary>客户端操作日志</summary>
    public class ClientOperationLogData
    {
        public DateTime ClientTime { get; set; }
        public string LogReason { get; set; }
    }
}

namespace XCLCMS.Data.WebAPIEntity
{
    /// <summary>服务器时间</summary>
    public class ServerTimeEntity
    {
        public DateTime server_time { get; set; }
    }
}

namespace XCLCMS.Data.Model.Database.Net
{
    /// <summary>CMS中的账户</summary>
    public class UserInfoEntity
    {
        public long UserInfoID { get; set; }
        public string UserName { get; set; }
        public string PwdHash { get; set; }
        public string Email { get; set; }
    }
}

namespace XCLCMS.Data.Model.Database
{
    /// <summary>应用版本</summary>
    public class AppVersionEntity
    {
        public string Version { get; set; }
        public string UpdateContent { get; set; }
    }
}

namespace XCLCMS.Data.Model.Custom
{
    /// <summary>CMS系统配置：首页图片、公告、热门功能、产品</summary>
    public class CMSConfigEntity
    {
        public List<CMSAppConfigHomeImageItem> HomeImageList { get; set; }
        public List<CMSAppConfigHomeNoticeItem> HomeNoticeList { get; set; }
        public List<string> HotFeatureRouteList { get; set; }
        public List<CMSAppConfigProductItem> ProductList { get; set; }
    }
}

namespace XCLCMS.Data.Model.Custom.Net
{
    /// <summary>帮助项</summary>
    public class AppHelpEntity
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }
}
