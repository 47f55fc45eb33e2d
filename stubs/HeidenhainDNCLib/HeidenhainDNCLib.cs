// Stand-in for the HEIDENHAIN DNC COM library (HeidenhainDNCLib), which talks to a TNC control
// over the network and is not served. Only the members the Heidenhain translator calls are here.
// The "machine" is a local folder standing in for the control's TNC:\ drive: the machine name
// given to Connect is that folder's path, and its tables (for example TOOL.T) are the control's
// table files as text. There is no connection dialog: ConfigureConnection leaves the name as is.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace HeidenhainDNCLib
{
    public enum DNC_CONFIGURE_MODE
    {
        DNC_CONFIGURE_MODE_ALL
    }

    public enum DNC_INTERFACE_OBJECT
    {
        DNC_INTERFACE_TNCTABLE
    }

    public class JHMachineInProcess
    {
        private string drive;

        public void ConfigureConnection(DNC_CONFIGURE_MODE mode, ref object machineName)
        {
        }

        public void Connect(string machineName)
        {
            if (!Directory.Exists(machineName))
                throw new IOException("Machine not found: " + machineName);
            drive = machineName;
        }

        public void Disconnect()
        {
            drive = null;
        }

        public object GetInterface(DNC_INTERFACE_OBJECT interfaceObject)
        {
            if (drive == null)
                throw new InvalidOperationException("Not connected.");
            return new TNCTable(drive);
        }
    }

    /// <summary>
    /// A TNC table file: a "BEGIN" line, a header line whose names start each fixed-width column,
    /// the rows, and an "[END]" line.
    /// </summary>
    public class TNCTable
    {
        private readonly string drive;

        internal TNCTable(string drive)
        {
            this.drive = drive;
        }

        /// <summary>Column names and their 1-based start positions.</summary>
        public void GetTableInfo(string tableName, ref Array columns, ref Array positions)
        {
            string header = ReadTable(tableName, out _);
            List<string> names = new List<string>();
            List<int> starts = new List<int>();
            foreach (Match m in Regex.Matches(header, @"\S+"))
            {
                names.Add(m.Value);
                starts.Add(m.Index + 1);
            }
            columns = names.ToArray();
            positions = starts.ToArray();
        }

        /// <summary>Rows matching a filter of the form "WHERE column op number".</summary>
        public void ReceiveTableLines(string tableName, string filter, ref Array lines)
        {
            string header = ReadTable(tableName, out List<string> rows);
            Match f = Regex.Match(filter ?? "", @"^\s*WHERE\s+(\S+)\s*(>=|<=|=|>|<)\s*(-?[\d.]+)\s*$", RegexOptions.IgnoreCase);
            if (f.Success)
            {
                int start = Regex.Match(header, @"(?<=^|\s)" + Regex.Escape(f.Groups[1].Value) + @"(?=\s|$)").Index;
                double limit = double.Parse(f.Groups[3].Value, System.Globalization.CultureInfo.InvariantCulture);
                rows = rows.FindAll(row =>
                {
                    string field = row.Length > start ? row.Substring(start).Split(' ')[0] : "";
                    double value;
                    if (!double.TryParse(field, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                        return false;
                    switch (f.Groups[2].Value)
                    {
                        case ">=": return value >= limit;
                        case "<=": return value <= limit;
                        case ">": return value > limit;
                        case "<": return value < limit;
                        default: return value == limit;
                    }
                });
            }
            lines = rows.ToArray();
        }

        private string ReadTable(string tableName, out List<string> rows)
        {
            string path = Path.Combine(drive, Regex.Replace(tableName, @"^TNC:[\\/]*", "", RegexOptions.IgnoreCase).Replace('\\', Path.DirectorySeparatorChar));
            List<string> text = new List<string>(File.ReadAllLines(path));
            int at = text.FindIndex(l => l.StartsWith("BEGIN")) + 1;
            int end = text.FindIndex(l => l.StartsWith("[END]"));
            rows = text.GetRange(at + 1, (end < 0 ? text.Count : end) - at - 1);
            return text[at];
        }
    }
}
