// Stand-in for Chilkat's Csv class, which no package serves to these machines. Only the members the
// program calls; it writes a real CSV file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Chilkat
{
    public class Csv
    {
        private readonly List<string> columnNames = new List<string>();
        private readonly List<List<string>> rows = new List<List<string>>();

        public bool HasColumnNames { get; set; }

        /// <summary>
        /// Set only when SaveFile fails and never cleared; Chilkat refills LastErrorText on every
        /// call.
        /// </summary>
        public string LastErrorText { get; private set; } = string.Empty;

        public bool SetColumnName(int pIndex, string pName)
        {
            SetAt(columnNames, pIndex, pName);
            return true;
        }

        public bool SetCell(int pRow, int pColumn, string pValue)
        {
            while (rows.Count <= pRow)
            {
                rows.Add(new List<string>());
            }
            SetAt(rows[pRow], pColumn, pValue);
            return true;
        }

        public bool SaveFile(string pPath)
        {
            try
            {
                var lines = new List<string>();
                if (HasColumnNames)
                {
                    lines.Add(ToLine(columnNames));
                }
                lines.AddRange(rows.Select(ToLine));
                File.WriteAllText(pPath, string.Join("\r\n", lines) + "\r\n");
                return true;
            }
            catch (Exception ex)
            {
                LastErrorText = ex.Message;
                return false;
            }
        }

        private static void SetAt(List<string> pList, int pIndex, string pValue)
        {
            while (pList.Count <= pIndex)
            {
                pList.Add(string.Empty);
            }
            pList[pIndex] = pValue ?? string.Empty;
        }

        private static string ToLine(List<string> pFields)
        {
            return string.Join(",", pFields.Select(f => f.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? f : "\"" + f.Replace("\"", "\"\"") + "\""));
        }
    }
}
