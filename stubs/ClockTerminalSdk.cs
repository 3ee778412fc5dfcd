// Stand-in for the clock terminals' vendor SDK, which these machines lack. It sends nothing over the
// network: a terminal answers when a file named <IP address>_<port>.txt lies in a "terminals" folder
// beside the program, and each line of it, "clockId,yyyy-MM-dd HH:mm,IN" (or OUT), is one punch it
// holds. Any other terminal does not answer.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace ClockTerminalSdk
{
    public class ClockPunch
    {
        public string ClockId { get; set; }
        public DateTime ClockDateTime { get; set; }
        public string Status { get; set; }
    }

    public static class TerminalSdk
    {
        private static readonly Dictionary<int, string> connections = new Dictionary<int, string>();
        private static int lastHandleIndex = 0;

        /// <summary>
        /// Returns a handle index above 0, or 0 when the terminal does not answer.
        /// </summary>
        public static int Connect(string pIPAddress, int pPort)
        {
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "terminals", pIPAddress + "_" + pPort + ".txt");
            if (!File.Exists(filePath))
            {
                return 0;
            }
            lock (connections)
            {
                connections[++lastHandleIndex] = filePath;
                return lastHandleIndex;
            }
        }

        public static List<ClockPunch> ReadPunches(int pHandleIndex)
        {
            string filePath;
            lock (connections)
            {
                filePath = connections[pHandleIndex];
            }
            return File.ReadAllLines(filePath)
                .Where(line => line.Trim().Length > 0)
                .Select(line => line.Split(','))
                .Select(fields => new ClockPunch
                {
                    ClockId = fields[0].Trim(),
                    ClockDateTime = DateTime.ParseExact(fields[1].Trim(), "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture),
                    Status = fields[2].Trim().ToUpperInvariant()
                })
                .ToList();
        }

        public static void Disconnect(int pHandleIndex)
        {
            lock (connections)
            {
                connections.Remove(pHandleIndex);
            }
        }
    }
}
