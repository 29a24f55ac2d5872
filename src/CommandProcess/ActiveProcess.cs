using System.Collections.Generic;
using System.Linq;
using XCLNetTools.Comprise.Net;
using XCLNetTools.Entity;
using NortaBex.SystemHelperKits;
using NortaBex.SystemHelperKits.CommandHandler;
using NortaBex.SystemHelperKits.AccountHandler;
using XCLCMS.Data.Model.Custom.Net;
using XCLCMS.Data.Model.Custom;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon;
using XCLCMS.Data.Model.Database;
using XCLCMS.Data.Model.Customized.Net;
using NortaBex.DataCommon.Model;
using NortaBex.CommonHelper;
using Newtonsoft.Json;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 激活进程
    /// </summary>
    public static class ActiveProcess
    {
                    /// <summary>
        /// 激活程序
        /// </summary>
        /// <returns></returns>
        public static MethodResult<LoginResponseModel> Process(string data)
        {
            XCLNetTools.Entity.MethodResult<NortaBex.CommandProcess.Model.LoginResponseModel> returnBox = new MethodResult<LoginResponseModel>();
            var ret = new LoginResponseModel() { CanRunCommand = false, CanRunDetail = new List<CanRunDetailModel>() { new CanRunDetailModel() { Command = CommandHandler.PriceLogin_Str, Reason = null, Status = false } }, Status = false };
            var itemList = CommandHandler.Info.GetCommandHandlerItemList();
            CommandHandlerItemBase activeItem = itemList.FirstOrDefault(m => m.HandleName == CommandHandler.PriceLogin_Str);
            var priceLoginArgs = JsonConvert.DeserializeObject<PriceLoginRequestModel>(data);
            XCLNetTools.Entity.MethodResult<DataLayer.Model.LoginResponse> jsonResult = activeItem.Active(priceLoginArgs.Username, priceLoginArgs.PaassWord);
            var calcRet = AutoLoginProcess.Process();
            ret.Status = jsonResult.Status;
            ret.CanRunDetail = calcRet.ReData.CanRunDetail;
            ret.Message = jsonResult.Message;
            ret.CanRunCommand = new CommandCheck().CheckLoginStatus();
            returnBox.Status = true;
            returnBox.ReData = ret;
            return returnBox;
        }
    }
}
