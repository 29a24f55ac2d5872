using System;
using System.Collections.Generic;
using NortaBex.SystemHelperKits;
using NortaBex.SystemHelperKits.CommandHandler;
using XCLCMS.Data.Model.Custom.Net;
using XCLCMS.Data.Model.Custom;
using NortaBex.CommandProcess.Model;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using XCLNetTools.Entity;

namespace NortaBex.CommandProcess
{
    /// <summary>
    /// 获取当前客户端IP
    /// </summary>
    public static class GetIPAddressProcess
    {
        /// <summary>
        /// 执行方法
        /// </summary>
        /// <returns></returns>
        public static MethodResult<GetIPAddressResponseModel> Process()
        {
            MethodResult<GetIPAddressResponseModel> returnBox = new MethodResult<GetIPAddressResponseModel>();
            GetIPAddressResponseModel ret = new GetIPAddressResponseModel();
            // 获取主机名
            string hostName = Dns.GetHostName();
            ret.HostName = hostName;

            // 获取所有 IP 地址
            IPAddress[] addresses = Dns.GetHostAddresses(hostName);
            if (addresses.Length > 0)
            {
                ret.AddressInfoList = new List<GetIPAddressResponseModelDetail>();
                foreach (IPAddress address in addresses)
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)  // IPv4
                    {
                        ret.AddressInfoList.Add(new GetIPAddressResponseModelDetail($"Local IP Address (IPv4): {address}"));
                    }
                    else if (address.AddressFamily == AddressFamily.InterNetworkV6)  // IPv6
                    {
                        ret.AddressInfoList.Add(new GetIPAddressResponseModelDetail($"Local IP Address (IPv6): {address}"));
                    }
                }
            }
            else
            {
                returnBox.ReData = ret;
                returnBox.Ex = new System.Exception("No IP Address found.");
                returnBox.Message = "No IP Address found.";
            }

            // 获取 MAC 地址
            if (ret.AddressInfoList == null)
            {
                ret.AddressInfoList = new List<GetIPAddressResponseModelDetail>();
            }
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface netInterface in interfaces)
            {
                if (netInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback && netInterface.OperationalStatus == OperationalStatus.Up)
                {
                    ret.AddressInfoList.Add(new GetIPAddressResponseModelDetail($"Interface {netInterface.Name} MAC Address: {netInterface.GetPhysicalAddress()}"));
                }
            }
            returnBox.ReData = ret;
            returnBox.Status = true;
            return returnBox;
        }
    }
}
