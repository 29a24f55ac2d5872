using System;
using System.Collections.Generic;
using System.Linq;
using XCLNetTools.Comprise.Net;
using XCLNetTools.Entity;
using NortaBex.SystemHelperKits;
using NortaBex.SystemHelperKits.CommandHandler;
using NortaBex.SystemHelperKits.AccountHandler;
using XCLCMS.Data.Model.Custom.Net;
using XCLCMS.Data.Model.Custom;
using NortaBex.CommonHelper;
using NortaBex.CommandProcess.Model;
using NortaBex.DataCommon.Model;
using XCLCMS.Data.Model.Database;
using XCLCMS.Data.Model.Customized.Net;
using XCLNetTools.Generic;
using NortaBex.DataLayer.Login.Model.Custom;
using NortaBex.DataLayer.Model;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 通用
    /// </summary>
    public abstract partial class Common
    {
        #region 普通方法

        /// <summary>
        /// 个人中心
        /// </summary>
        /// <returns></returns>
        public static LoginResponseModel GetLoginResponseModel()
        {
            var itemList = CommandHandler.Info.GetCommandHandlerItemList();
            MethodResult<LoginResponseModel> loginResult = itemList.FirstOrDefault(m => m.HandleName == CommandHandler.PriceLogin_Str).Active();
            return loginResult.ReData;
        }

        /// <summary>
        /// 自动登录
        /// </summary>
        /// <returns></returns>
        public static LoginResponseModel AutoLogin()
        {
            var hardWareid = Common.GetHardWardId();
            AppSettingHandlerItemBase appSettingItem = AppSettingHandlerItemBase.ItemList.FirstOrDefault(m => m.ItemName == SystemHelperKits.AppSettingHandler.HardWareId_Str);
            appSettingItem.UpdateValue(hardWareid);
            var uInfoRetBox = XCLCommonUnitDataHelper.GetUserInfoFromSNFromCMSAPI();
            var AutoLoginResult = AutoLoginProcess.Process();
            return AutoLoginResult.ReData;
        }

        /// <summary>
        /// 从CMSAPI加载CMS系统配置
        /// </summary>
        /// <returns></returns>
        public static GetCMSConfigResponseModel GetCMSAppConfig()
        {
            if (DataUserInfoSaver.Info.CMSConfigModel == null || DateTime.Now.Subtract(DataUserInfoSaver.Info.CMSConfigModel_UpdateTime).TotalMinutes > 5)
            {
                var cmsConfigRet = GetCMSConfigProcess.Process();
                if (cmsConfigRet.Status == true)
                {
                    DataUserInfoSaver.Info.CMSConfigModel = cmsConfigRet.ReData;
                    DataUserInfoSaver.Info.CMSConfigModel_UpdateTime = DateTime.Now;
                    DataUserInfoSaver.Save();
                }
            }
            return DataUserInfoSaver.Info.CMSConfigModel;
        }

        /// <summary>
        /// 从SN获取用户信息
        /// </summary>
        /// <returns></returns>
        public static MethodResult<UserInfoDetailModel> GetUserInfoFromSN()
        {
            MethodResult<UserInfoDetailModel> returnBox = new MethodResult<UserInfoDetailModel>();
            var loginResponseModel = Common.GetLoginResponseModel();
            if (loginResponseModel.Status == true)
            {
                UserInfoDetailModel userInfo = new UserInfoDetailModel();
                userInfo.MainComputerHardwareId = DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.MainComputerHardwareId)).getValue(SN.LoginAccount.MainComputerHardwareId).ToString();
                {
                    var openId = DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.OpenId));
                    if (openId != null)
                    {
                        userInfo.OpenId = openId.getValue(SN.LoginAccount.OpenId).ToString();
                    }
                }

                userInfo.LoginAccount = DataUserInfoSaver.Info.LoginAccount;
                {
                    var cnName = DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.CnName));
                    if (cnName != null)
                    {
                        userInfo.CnName = cnName.getValue(SN.LoginAccount.CnName).ToString();
                    }
                }
                {
                    var loginStatus = DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.LoginStatus));
                    if (loginStatus != null)
                    {
                        userInfo.LoginStatus = Convert.ToInt32(loginStatus.getValue(SN.LoginAccount.LoginStatus));
                    }
                }
                userInfo.LastLoginTime = DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.LastLoginTime)).getValue(SN.LoginAccount.LastLoginTime).ToString();
                {
                    var cALCUserWorkMachineList = DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.CALCUserWorkMachineList));

                    userInfo.UserWorkMachineList = (List<UserWorkMachine>)cALCUserWorkMachineList.getValue(SN.LoginAccount.CALCUserWorkMachineList);
                }
                userInfo.UserRoleInfo = DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.CALCUserRoles)).getValue(SN.LoginAccount.CALCUserRoles);
                userInfo.CurrentRoleInfo = (UserInfoDetailRoleInfoModel)DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.CALCCurrentRole)).getValue(SN.LoginAccount.CALCCurrentRole);
                userInfo.CurrentUserUsePayInfoList = (List<CurrentUserUsePayInfoModel>)DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.CALCUserUsePayInfoList)).getValue(SN.LoginAccount.CALCUserUsePayInfoList);
                userInfo.CurrentUserUsePayInfo = (CurrentUserUsePayInfoModel)DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.CALCCurrentUserUsePayInfo)).getValue(SN.LoginAccount.CALCCurrentUserUsePayInfo);
                userInfo.CurrentUserUseStrategyGroupList = userInfo.CurrentUserUsePayInfoList.FirstOrDefault()!.CurrentUserUseStrategyGroups;
                userInfo.CurrentUserUseStrategyGroupInfo = userInfo.CurrentUserUseStrategyGroupList.FirstOrDefault();
                {
                    var cMinutes = DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.CALCCurrentUserUseStrategyGroupGPTAmount));
                    if (cMinutes != null)
                    {
                        userInfo.CALCCurrentUserUseStrategyGroupGPTAmount = Convert.ToDecimal(cMinutes.getValue(SN.LoginAccount.CALCCurrentUserUseStrategyGroupGPTAmount));
                    }
                }
                {
                    var cMinutes = DataUserInfoSaver.Info.ActiveInfo.Ext!.FirstOrDefault(m => m.hasOwnProperty(SN.LoginAccount.CALCCurrentUserUseStrategyGroupGPTResidueAmount));
                    if (cMinutes != null)
                    {
                        userInfo.CALCCurrentUserUseStrategyGroupGPTResidueAmount = Convert.ToDecimal(cMinutes.getValue(SN.LoginAccount.CALCCurrentUserUseStrategyGroupGPTResidueAmount));
                    }
                }
                userInfo.UserInfo = new UserInfo();
                userInfo.UserInfo.HardwareId = userInfo.MainComputerHardwareId;
                userInfo.UserInfo.OpenId = userInfo.OpenId;
                userInfo.UserInfo.LoginAccount = userInfo.LoginAccount;

                userInfo.UserInfo.CnName = userInfo.CnName;
                userInfo.UserInfo.LastLoginTime = Convert.ToDateTime(userInfo.LastLoginTime);
                returnBox.ReData = userInfo;
                returnBox.Status = true;
            }
            return returnBox;
        }

        #endregion

        /// <summary>
        /// 命令参数类型
        /// </summary>
        public enum ArgOptionType : int
        {
            LOGIN = 0,
            ACTIVE = 1,
            AUTO_LOGIN = 2,
            GET_CMS_CONFIG = 3,
            LOGIN_OUT = 4,
            OFFLINE = 5,
            CREATE_OFFLINE_CODE = 6,
            REG = 7,
            EXPORT_FILE_LIST_TO_EXCEL = 8,
            EXPORT_FILE_RESULT_TO_EXCEL = 9,
            EXPORT_RULE_LIST_TO_EXCEL = 10,
            IMPORT_RULE_LIST = 11,
            IMPORT_MODIFY_FILE_NAME_FROM_EXCEL_PATH_LIST = 12,
            IMPORT_MODIFY_FOLDER_NAME_FROM_EXCEL_PATH_LIST = 13,
            START = 14,
            GET_IP_ADDRESS = 15,
            GET_EXCEL_TITLE_INFO_LIST = 16,
            GET_SYSTEM_FONT_LIST = 17,
        }
    }
}
