/*
 * Builds a machine code from the MAC addresses that are not empty or all zeros, sorted and joined
 * with the machine name, then hashed with SHA-256 and cut to 16 hex characters.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace Lanvotia
{
    /// <summary>
    /// 本机机器码：网卡地址和机器名的散列，每次启动相同
    /// </summary>
    class Machineinfo
    {
        public static string GetComputerInfo()
        {
            // Sorting keeps the string the same when interfaces are listed in a different order.
            string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(m => m != "" && m.Trim('0') != "")
                .OrderBy(m => m));
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(macs + "|" + Environment.MachineName));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }
    }
}
