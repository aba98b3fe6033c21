/*
 * Two reachability probes that report any failure, exceptions included, as false.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace FenveRex.Core
{
    /// <summary>
    /// 网络连通测试
    /// </summary>
    public class Net
    {
        /// <summary>
        /// ping 通返回 true
        /// </summary>
        public static bool PingTest(string ip)
        {
            try
            {
                using (Ping ping = new Ping())
                {
                    return ping.Send(ip, 2000).Status == IPStatus.Success;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 3 秒内能建立 TCP 连接返回 true
        /// </summary>
        public static bool TcpTest(string host, int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult ar = client.BeginConnect(host, port, null, null);
                    // BeginConnect has no timeout of its own, so waiting on its handle caps the
                    // attempt at 3000 ms; on timeout the using block still disposes the client.
                    if (!ar.AsyncWaitHandle.WaitOne(3000)) return false;
                    // Throws when the connection was refused, and the catch turns that into false.
                    client.EndConnect(ar);
                    return client.Connected;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
