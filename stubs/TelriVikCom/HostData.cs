// Stand-in for the maker's common library TelriVikCom (not available): where the RIP host's data lives.
// The real library reads the Windows registry, an Access MDB and installed files; this stand-in reads
// them from one folder (stubs/hostdata, shipped as "hostdata" beside the program).
using System;
using System.Configuration;
using System.IO;

namespace TelriVikCom
{
    public static class HostData
    {
        private static string folder;

        /// <summary>The host data folder: set value, else env TELRIVIK_HOSTDATA, else appSetting HostDataFolder, else "hostdata".
        /// A relative path is resolved against the program's folder. Not cached.</summary>
        public static string Folder
        {
            get
            {
                string f = folder;
                if (string.IsNullOrEmpty(f)) f = Environment.GetEnvironmentVariable("TELRIVIK_HOSTDATA");
                if (string.IsNullOrEmpty(f)) f = ConfigurationManager.AppSettings["HostDataFolder"];
                if (string.IsNullOrEmpty(f)) f = "hostdata";
                return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f));
            }
            set { folder = value; }
        }

        /// <summary>Replaces ${HOSTDATA} with the host data folder.</summary>
        public static string Expand(string text)
        {
            return text == null ? null : text.Replace("${HOSTDATA}", Folder);
        }

        /// <summary>Full path of a file in the host data folder.</summary>
        internal static string File(string name)
        {
            return Path.Combine(Folder, name);
        }
    }
}
