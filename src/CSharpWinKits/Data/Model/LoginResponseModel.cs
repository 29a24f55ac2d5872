using System.Collections.Generic;

namespace NortaBex.CommandProcess.Model
{
	/// <summary>
	/// 登录响应对像
	/// </summary>
	public class LoginResponseModel
	{
        /// <summary>
        /// 用户标识
        /// </summary>
        public long UserInfoID { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
		/// <summary>
		/// 邮箱地址
		/// </summary>
		public string Email { get; set; }
       /// <summary>
       /// 登录令牌
       /// </summary>
       public string Token { get; set; }
		/// <summary>
		/// 是否离线登录
		/// </summary>
		public bool IsOfflineLogin { get; set; }
		/// <summary>
		/// 是VIP
		/// </summary>
		public bool IsVIP { get; set; }
		/// <summary>
		///是永久
		/// </summary>
		public bool IsForever { get; set; }
		/// <summary>
		/// 是企业版
		/// </summary>
		public bool IsEnterprise { get; set; }
        /// <summary>
        /// 剩余可用天数
        /// </summary>
        public int RestDays { get; set; }
        /// <summary>是否成功</summary>
        public bool Status { get; set; }
        /// <summary>消息</summary>
        public string Message { get; set; }
        /// <summary>能否执行命令</summary>
        public bool CanRunCommand { get; set; }
        /// <summary>各命令能否执行的明细</summary>
        public List<CanRunDetailModel> CanRunDetail { get; set; }
    }

    /// <summary>命令能否执行的明细</summary>
    public class CanRunDetailModel
    {
        /// <summary>
        /// Plain text name; duplicate entries for one command are not prevented here.
        /// </summary>
        public string Command { get; set; }
        /// <summary>
        /// Not tied to Status by this model; it stays null unless set.
        /// </summary>
        public string Reason { get; set; }
        /// <summary>
        /// Applies to this entry only; nothing here keeps it consistent with CanRunCommand or the
        /// outer Status.
        /// </summary>
        public bool Status { get; set; }
    }
}
