namespace NortaBex.CommandProcess.Model
{
	/// <summary>
	/// 登录请求对像
	/// </summary>
	public class LoginRequestModel
	{
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }
		/// <summary>
		/// Token
		/// </summary>
		public string Token { get; set; }
    }
}
