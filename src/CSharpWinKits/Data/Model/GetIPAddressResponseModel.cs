/*
 * Carries the result of an IP address lookup: inner and public addresses, where the public address
 * is located, the host name, and a list of detail entries, each of which wraps a single text
 * value.
 */
using System.Collections.Generic;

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
        /// <summary>主机名</summary>
        public string HostName { get; set; }
        /// <summary>地址信息列表</summary>
        public List<GetIPAddressResponseModelDetail> AddressInfoList { get; set; }
    }

    /// <summary>地址信息</summary>
    public class GetIPAddressResponseModelDetail
    {
        /// <summary>
        /// Declaring this constructor removes the implicit parameterless one, so every detail entry
        /// must be created with its text.
        /// </summary>
        public GetIPAddressResponseModelDetail(string detail)
        {
            // The value may be null; the public setter still allows it to be replaced later.
            Detail = detail;
        }

        /// <summary>地址信息的内容</summary>
        public string Detail { get; set; }
    }
}
