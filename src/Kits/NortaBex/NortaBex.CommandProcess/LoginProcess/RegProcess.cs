/*
 * Registers a new account through the remote client API from a JSON request holding a user name,
 * password, confirmation and email. Local checks run first, so the API is only called when all
 * four fields are present and the passwords match.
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
using XCLCMS.Data.Model.Customized.Net;
using XCLNetTools.Comprise.Net;

namespace NortaBex.CommandProcess
{
    public static class RegProcess
    {
        /// <summary>注册账户</summary>
        public static MethodResult<LoginResponseModel> Process(string data)
        {
            var returnBox = new MethodResult<LoginResponseModel>();
            var argData = new RegRequestModel().JSONToObject<RegRequestModel>(data);
            if (argData == null)
            {
                returnBox.Message = "没有读取到参数！";
                return returnBox;
            }
            if (string.IsNullOrEmpty(argData.UserName) || string.IsNullOrEmpty(argData.Pwd) || string.IsNullOrEmpty(argData.PwdConfirm) || string.IsNullOrEmpty(argData.Email))
            {
                returnBox.Message = "不能为空";
                return returnBox;
            }
            // The comparison is ordinal, so a difference in case or a trailing space counts as a
            // mismatch.
            if (argData.Pwd != argData.PwdConfirm)
            {
                returnBox.Message = "两次输入的密码不一致";
                return returnBox;
            }
            var regRet = XCLCMSClientApiHepler.Register(argData.UserName, argData.Pwd, argData.Email);
            // Status, message and data are copied straight from the API result, and nothing is
            // stored locally.
            returnBox.Status = regRet.Status;
            returnBox.Message = regRet.Message;
            returnBox.ReData = regRet.ReData;
            return returnBox;
        }
    }
}
