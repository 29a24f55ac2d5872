/*
 * Logs the user out by clearing the saved account and token in the shared user-info store and
 * persisting it. It always reports success.
 */
using System.Collections.Concurrent;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web.Services.Description;
using XCLNetTools.Entity;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using NortaBex.DataCommon.Model;
using NortaBex.DataLayer.BLL;
using NortaBex.DataLayer.Model;

namespace NortaBex.CommandProcess
{
    public static class LoginOutProcess
    {
        /// <summary>退出登录：忘记保存的登录</summary>
        public static MethodResult<bool> Process()
        {
            // Both fields are cleared before Save, so the stored login is written with neither
            // account nor token.
            DataUserInfoSaver.Info.LoginAccount = null;
            DataUserInfoSaver.Info.Token = null;
            DataUserInfoSaver.Save();
            return new MethodResult<bool>(true) { Message = "已退出登录" };
        }
    }
}
