namespace NortaBex.CommandProcess.Model
{
    /// <summary>
    /// 获取IP地址的响应体
    /// </summary>
    public class GetIPAddressResponseModel
    {
        /// <summary>
        /// 内网IP
        /// </summary>
        public string InnerIP { get; set; }
        /// <summary>
        /// 外网IP
        /// </summary>
        public string PublicIP { get; set; }
        /// <summary>
        /// 公网IP归属地
        /// </summary>
        public string PublicIPPostion { get; set; }
    }
}
