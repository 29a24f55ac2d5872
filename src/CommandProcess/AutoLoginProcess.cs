using NortaBex.DataLayer.Login.Model.Custom;
using System;
using System.Collections.Generic;
using System.Linq;
using XCLNetTools.Comprise.Net;
using XCLNetTools.Entity;
using NortaBex.SystemHelperKits;
using NortaBex.SystemHelperKits.CommandHandler;
using NortaBex.SystemHelperKits.AccountHandler;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using XCLCMS.Data.Model.Customized.Net;
using NortaBex.DataCommon.Model;
using NortaBex.CommonHelper;
using NortaBex.DataLayer.Model;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 自动登录进程
    /// </summary>
    public class AutoLoginProcess
    {
        /// <summary>
        /// 实例
        /// </summary>
        internal static AutoLoginProcess Instance = null;

        /// <summary>
        /// 执行方法
        /// </summary>
        /// <returns></returns>
        public static XCLNetTools.Entity.MethodResult<LoginResponseModel> Process()
        {
            XCLNetTools.Entity.MethodResult<LoginResponseModel> returnBox = new MethodResult<LoginResponseModel>();
            var ret = new LoginResponseModel() { CanRunCommand = false, CanRunDetail = new List<CanRunDetailModel>() { new CanRunDetailModel() { Command = CommandHandler.AutoLogin_Str, Reason = null, Status = false } }, Status = false };
            var hardWareid = Common.GetHardWardId();
            var accountItemList = AccountHandler.Info.GetCommandHandlerItemList();
            AccountHandlerItemBase autoLoginItem = accountItemList.FirstOrDefault(m => m.HandleName == AccountHandler.AutoLogin_Str);
            var get_server_time_data = XCLCMSClientApiHepler.GetServerTime();
            if (get_server_time_data.Status == true)
            {
                DateTime new_time = DateTime.Now;
                DateTime server_time = get_server_time_data.ReData.server_time;
                //如果本地时间和服务器时间相差超过10分钟，则记录日志并返回
                if (Math.Abs(new_time.Subtract(server_time).TotalMinutes) > 10)
                {
                    ClientOperationLogData save_entity = new ClientOperationLogData() { ClientTime = DateTime.Now, LogReason = "本地时间和服务器时间超过10分钟" };
                    var insert_ret = XCLCMSClientApiHepler.AddClientOperationLog(save_entity);
                    returnBox.Message = "本地时间和服务器时间超过10分钟！";
                    return returnBox;
                }
            }
            var userInfoData = XCLCommonUnitDataHelper.GetUserInfoFromSNFromCMSAPI();
            if (userInfoData.Status == true)
            {
                var bindMachineData = CommandHandler.PriceLogin.GetBindMachine();
                if (bindMachineData.Status == true && bindMachineData.ReData > 0)
                {
                    var autoLoginRetBox = autoLoginItem.Active(hardWareid);
                    (ret.Status, ret.Message, ret.CanRunDetail.First().Status, ret.CanRunDetail.First().Reason) = (autoLoginRetBox.Status, autoLoginRetBox.Message, autoLoginRetBox.Status, autoLoginRetBox.Message);
                    ret.CanRunCommand = new CommandCheck().CheckLoginStatus();
                    returnBox.ReData = ret;
                    returnBox.Status = true;
                }
                else
                {
                    returnBox.ReData = ret;
                    returnBox.Message = "当前账户没有购买该软件";
                    (ret.CanRunDetail.First().Status, ret.CanRunDetail.First().Reason) = (false, "当前账户没有购买该软件");
                }
            }
            else
            {
                returnBox.ReData = ret;
                returnBox.Message = "登录失败";
                (ret.CanRunDetail.First().Status, ret.CanRunDetail.First().Reason) = (false, "登录失败");
            }
            return returnBox;
        }
    }
}
