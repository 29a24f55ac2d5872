using System;
using System.Collections.Generic;
using NortaBex.CommandProcess.Model;

namespace NortaBex.DataLayer.Model
{
    /// <summary>登录响应</summary>
    public class LoginResponse : LoginResponseModel { }

    /// <summary>两次运行之间保存的登录信息</summary>
    public class DataUserInfoSaver
    {
        /// <summary>当前保存的信息</summary>
        public static DataUserInfoSaver Info { get; } = DataStore.Read<DataUserInfoSaver>(nameof(DataUserInfoSaver));

        /// <summary>登录账号</summary>
        public string LoginAccount { get; set; }

        /// <summary>登录令牌</summary>
        public string Token { get; set; }

        /// <summary>激活信息</summary>
        public ActiveInfoModel ActiveInfo { get; set; } = new ActiveInfoModel();

        /// <summary>CMS配置缓存</summary>
        public GetCMSConfigResponseModel CMSConfigModel { get; set; }

        /// <summary>CMS配置缓存的时间</summary>
        public DateTime CMSConfigModel_UpdateTime { get; set; }

        /// <summary>保存到Data目录</summary>
        public static void Save() => DataStore.Write(nameof(DataUserInfoSaver), Info);

        /// <summary>激活信息</summary>
        public class ActiveInfoModel
        {
            public List<ExtItem> Ext { get; set; } = new List<ExtItem>();
        }

        /// <summary>激活信息的扩展项</summary>
        public class ExtItem : Dictionary<string, object>
        {
            public bool hasOwnProperty(string key) => ContainsKey(key);
            public object getValue(string key) => this[key];
        }
    }
}
