using System;
using System.Security.Cryptography;
using System.Text;

namespace NortaBex.CommandProcess
{
    /// <summary>通用</summary>
    public abstract partial class Common
    {
        /// <summary>本机的硬件ID：机器名和系统平台的MD5，每次相同</summary>
        public static string GetHardWardId()
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + Environment.OSVersion.Platform))).Replace("-", "");
            }
        }
    }
}
