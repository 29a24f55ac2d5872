using System;
using System.Collections.Generic;

namespace NortaBex.DataLayer.Login.Model.Custom
{
    /// <summary>授权用户的详细信息</summary>
    public class UserInfoDetailModel
    {
        public string MainComputerHardwareId { get; set; }
        public string OpenId { get; set; }
        public string LoginAccount { get; set; }
        public string CnName { get; set; }
        public int LoginStatus { get; set; }
        public string LastLoginTime { get; set; }
        public List<UserWorkMachine> UserWorkMachineList { get; set; }
        public object UserRoleInfo { get; set; }
        public UserInfoDetailRoleInfoModel CurrentRoleInfo { get; set; }
        public List<CurrentUserUsePayInfoModel> CurrentUserUsePayInfoList { get; set; }
        public CurrentUserUsePayInfoModel CurrentUserUsePayInfo { get; set; }
        public List<object> CurrentUserUseStrategyGroupList { get; set; }
        public object CurrentUserUseStrategyGroupInfo { get; set; }
        public decimal CALCCurrentUserUseStrategyGroupGPTAmount { get; set; }
        public decimal CALCCurrentUserUseStrategyGroupGPTResidueAmount { get; set; }
        public UserInfo UserInfo { get; set; }
    }

    /// <summary>用户绑定的机器</summary>
    public class UserWorkMachine { }

    /// <summary>用户角色</summary>
    public class UserInfoDetailRoleInfoModel { }

    /// <summary>用户付费信息</summary>
    public class CurrentUserUsePayInfoModel
    {
        public List<object> CurrentUserUseStrategyGroups { get; set; }
    }

    /// <summary>用户信息</summary>
    public class UserInfo
    {
        public string HardwareId { get; set; }
        public string OpenId { get; set; }
        public string LoginAccount { get; set; }
        public string CnName { get; set; }
        public DateTime LastLoginTime { get; set; }
    }

    /// <summary>SN中的字段名</summary>
    public static class SN
    {
        /// <summary>登录账号的字段名</summary>
        public static class LoginAccount
        {
            public const string MainComputerHardwareId = nameof(MainComputerHardwareId);
            public const string OpenId = nameof(OpenId);
            public const string CnName = nameof(CnName);
            public const string LoginStatus = nameof(LoginStatus);
            public const string LastLoginTime = nameof(LastLoginTime);
            public const string CALCUserWorkMachineList = nameof(CALCUserWorkMachineList);
            public const string CALCUserRoles = nameof(CALCUserRoles);
            public const string CALCCurrentRole = nameof(CALCCurrentRole);
            public const string CALCUserUsePayInfoList = nameof(CALCUserUsePayInfoList);
            public const string CALCCurrentUserUsePayInfo = nameof(CALCCurrentUserUsePayInfo);
            public const string CALCCurrentUserUseStrategyGroupGPTAmount = nameof(CALCCurrentUserUseStrategyGroupGPTAmount);
            public const string CALCCurrentUserUseStrategyGroupGPTResidueAmount = nameof(CALCCurrentUserUseStrategyGroupGPTResidueAmount);
        }
    }
}
