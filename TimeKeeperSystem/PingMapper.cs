/*
 * Finds the local machine's IPv4 addresses and pings every host number 1 to 255 that shares the
 * first three octets with each active Ethernet address. Each target address is appended to
 * lstIPSendPing. The static counters instances and result are changed by Ping_completed under
 * @lock, and the Ping objects are rebuilt for each subnet and disposed at the end. timeOut and ttl
 * are public static settings read at send time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;

namespace TimeKeeperSystem
{
    public class PingMapper
    {
        /// <summary>
        /// Replaced for each subnet by CreatePingers and emptied by DestroyPingers.
        /// </summary>
        private static List<Ping> pingers = new List<Ping>();
        /// <summary>
        /// Appended to on every send and not cleared anywhere in this class, so it grows across
        /// calls to StartPingMethod.
        /// </summary>
        public static List<string> lstIPSendPing = new List<string>();
        private static int instances = 0;
        private static object @lock = new object();
        /// <summary>
        /// Count of successful replies seen by Ping_completed; it is not reset in this class.
        /// </summary>
        private static int result = 0;
        /// <summary>
        /// Milliseconds each Send waits for a reply.
        /// </summary>
        public static int timeOut = 500;
        public static int ttl = 5;

        /// <summary>
        /// Resolves the machine's own host name through DNS and returns the first IPv4 entry,
        /// throwing when the list holds none.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());

            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }

        /// <summary>
        /// Only interfaces of the given type that are Up are read, and every IPv4 unicast address
        /// on them is added, so one adapter can give several addresses; the result is an empty
        /// array if none match.
        /// </summary>
        public static String[] GetAllLocalIPv4(NetworkInterfaceType _type)
        {
            List<string> lstIpAdd = new List<string>();

            foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (item.NetworkInterfaceType == _type && item.OperationalStatus == OperationalStatus.Up)
                {

                    foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                    {
                        if (ip.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            lstIpAdd.Add(ip.Address.ToString());
                        }
                    }
                }
            }

            return lstIpAdd.ToArray();
        }

        public static void StartPingMethod()
        {
            string[] hostIP = GetAllLocalIPv4(NetworkInterfaceType.Ethernet);

            Stopwatch stopwatch = Stopwatch.StartNew();

            foreach (string ip in hostIP)
            {
                String ipAdd = ip.Substring(0, ip.LastIndexOf(".")) + ".";


                // Builds one Ping per address and replaces the list for each subnet, after
                // disposing the previous subnet's set.
                CreatePingers(255);

                PingOptions options = new PingOptions(PingMapper.ttl, true);

                // Create a buffer of 32 bytes of data to be transmitted.
                string data = "abababababababababababababababab";
                ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
                byte[] buffer = ascii.GetBytes(data);

                // Starts at 1 and advances once per Ping, so 255 pingers cover host numbers 1 to
                // 255, the machine's own address included.
                int count = 1;
                foreach (Ping ping in pingers)
                {
                    lock (@lock)
                    {
                        instances++;
                    }
                    String IPTry = ipAdd + count.ToString();
                    lstIPSendPing.Add(IPTry);
                    try
                    {
                        // Send blocks until a reply or the timeout, so with 255 silent hosts and
                        // 500 ms each, one subnet can take about 127.5 seconds; any exception is
                        // swallowed so the scan moves on to the next address.
                        ping.Send(IPTry, PingMapper.timeOut, buffer, options);
                    }
                    catch (Exception)
                    {

                    }
                    count++;
                }
            }

            stopwatch.Stop();

            // Disposes the set built for the last subnet.
            DestroyPingers();
        }
        /// <summary>
        /// Does the bookkeeping for a completed ping: lowers instances under the lock and counts a
        /// success when the reply status is Success.
        /// </summary>
        public static void Ping_completed(object s, PingCompletedEventArgs e)
        {
            lock (@lock)
            {
                instances--;
            }

            if (e.Reply.Status == IPStatus.Success)
            {
                result++;
            }
            else
            {
            }
        }

        /// <summary>
        /// Disposes any earlier set first, then builds cnt new Ping objects, each with the
        /// completion handler attached.
        /// </summary>
        private static void CreatePingers(int cnt)
        {
            DestroyPingers();
            pingers = new List<Ping>();

            for (int i = 1; i <= cnt; i++)
            {
                Ping ping = new Ping();
                ping.PingCompleted += new PingCompletedEventHandler(Ping_completed);
                pingers.Add(ping);
            }
        }

        private static void DestroyPingers()
        {
            foreach (Ping ping in pingers)
            {
                // A new delegate for the same static method compares equal to the one attached, so
                // this removes the handler added in CreatePingers.
                ping.PingCompleted -= new PingCompletedEventHandler(Ping_completed);
                ping.Dispose();
            }
            pingers.Clear();
        }
    }
}
