/*
 * Logs in with a user name and password through the remote client API after parsing the JSON
 * request. On success it stores the returned account and token in the shared user-info store,
 * saves it, and then runs the command check for the response.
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
using XCLCMS.Data.WebAPIEntity;
using System.ServiceModel;
using NortaBex.DataLayer.Model;
using NortaBex.SystemHelperKits;
using XCLCMS.Data.Model.Customized.Net;
using XCLNetTools.Comprise.Net;

namespace NortaBex.CommandProcess
{
    public static class LoginProcess
    {
        /// <summary>用户名和密码登录，登录信息保存到下次运行</summary>
        public static MethodResult<LoginResponseModel> Process(string data)
        {
            var returnBox = new MethodResult<LoginResponseModel>();
            var argData = new LoginRequestModel().JSONToObject<LoginRequestModel>(data);
            if (argData == null)
            {
                returnBox.Message = "没有读取到参数！";
                return returnBox;
            }
            // If either field is empty, the method stops before any network call.
            if (string.IsNullOrEmpty(argData.UserName) || string.IsNullOrEmpty(argData.Pwd))
            {
                returnBox.Message = "不能为空";
                return returnBox;
            }
            var loginRet = XCLCMSClientApiHepler.Login(argData.UserName, argData.Pwd);
            // The API message is passed through whether or not the login succeeded.
            returnBox.Message = loginRet.Message;
            if (loginRet.Status == true)
            {
                DataUserInfoSaver.Info.LoginAccount = loginRet.ReData.UserName;
                DataUserInfoSaver.Info.Token = loginRet.ReData.Token;
                DataUserInfoSaver.Save();
                // This check is only called after the new account and token have been saved, and
                // its answer is attached to the returned login data.
                loginRet.ReData.CanRunCommand = new CommandCheck().CheckLoginStatus();
                returnBox.Status = true;
                returnBox.ReData = loginRet.ReData;
            }
            return returnBox;
        }
    }
}
