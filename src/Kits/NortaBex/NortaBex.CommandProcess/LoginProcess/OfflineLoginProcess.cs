/*
 * Logs in offline with an email and code that the remote client API checks, and wraps the outcome
 * in a login response marked as offline. Unlike password login, it saves nothing locally and
 * returns a response model whether or not the offline check passed.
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
using NortaBex.DataCommon.DataEnum;
using System.Collections.Generic;
using NortaBex.SystemHelperKits;
using XCLCMS.Data.Model.Customized.Net;
using XCLNetTools.Comprise.Net;

namespace NortaBex.CommandProcess
{
    public static class OfflineLoginProcess
    {
        /// <summary>用邮箱和离线码登录，由授权服务判断</summary>
        public static MethodResult<LoginResponseModel> Process(string data)
        {
            var returnBox = new MethodResult<LoginResponseModel>();
            var argData = new OfflineLoginRequestModel().JSONToObject<OfflineLoginRequestModel>(data);
            if (argData == null)
            {
                returnBox.Message = "没有读取到参数！";
                return returnBox;
            }
            if (string.IsNullOrEmpty(argData.Email) || string.IsNullOrEmpty(argData.Code))
            {
                returnBox.Message = "不能为空";
                return returnBox;
            }
            var offlineRet = XCLCMSClientApiHepler.OfflineLogin(argData.Email, argData.Code);
            // The response is built even when the offline check fails. CanRunCommand comes from a
            // fresh command check, not from the offline result.
            var ret = new LoginResponseModel() { IsOfflineLogin = true, Status = offlineRet.Status, Message = offlineRet.Message, CanRunCommand = new CommandCheck().CheckLoginStatus() };
            // A single detail entry, labelled with the OFFLINE option, records the offline status
            // and message.
            ret.CanRunDetail = new List<CanRunDetailModel>() { new CanRunDetailModel() { Command = Common.ArgOptionType.OFFLINE.ToString(), Reason = offlineRet.Message, Status = offlineRet.Status } };
            // Status and message mirror the offline result, so a rejected code gives Status false
            // while ReData is still set.
            returnBox.Status = offlineRet.Status;
            returnBox.Message = offlineRet.Message;
            returnBox.ReData = ret;
            return returnBox;
        }
    }
}
