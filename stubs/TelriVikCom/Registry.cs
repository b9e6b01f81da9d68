// Stand-in for the maker's common library TelriVikCom (not available): its registry readers
// (NtComDll.NtComDllCtrl, RegFile.RegFileAccess). The registry is the text file hostdata/registry.txt
// ([HIVE\key] section lines, Name=value lines, # or ; comments; ${HOSTDATA} expanded).
using System;
using System.IO;
using System.Text;
using TelriVikCom.ComConst;

namespace TelriVikCom.NtComDll
{
    public static class NtComDllCtrl
    {
        /// <summary>Reads a string value into value. NT_SUCCESS (0) when found, else 2.</summary>
        public static int GetSzEntry(string hive, string key, string valueName, StringBuilder value)
        {
            string text = RegistryFile.Read(hive, key, valueName);
            if (text == null) return 2;
            value.Length = 0;
            value.Append(text);
            return AbComConst.NT_SUCCESS;
        }
    }

    internal static class RegistryFile
    {
        internal static string Read(string hive, string key, string valueName)
        {
            string path = HostData.File("registry.txt");
            if (!File.Exists(path)) return null;
            string wanted = "[" + hive + "\\" + key + "]";
            bool inKey = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#") || line.StartsWith(";")) continue;
                if (line.StartsWith("["))
                {
                    inKey = string.Equals(line, wanted, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (inKey && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), valueName, StringComparison.OrdinalIgnoreCase))
                    return HostData.Expand(line.Substring(eq + 1).Trim());
            }
            return null;
        }
    }
}

namespace TelriVikCom.RegFile
{
    public class RegFileAccess
    {
        /// <summary>Reads a string value. NT_SUCCESS (0) when found, else 2 (value left unchanged).</summary>
        public int GetSzEntry(int users, string hive, string key, string valueName, ref string value)
        {
            string text = NtComDll.RegistryFile.Read(hive, key, valueName);
            if (text == null) return 2;
            value = text;
            return AbComConst.NT_SUCCESS;
        }
    }
}
