// Stand-in for the maker's common library TelriVikCom (not available): the installed product's
// parameters, read from hostdata/product.ini (Key=value lines, values PARAM-encoded as stored).
using System;
using System.Collections.Generic;
using System.IO;

namespace TelriVikCom.Properties.Resource
{
    public static class PropResource
    {
        /// <summary>The product parameters, read from the file on each get.</summary>
        public static ProductParameters propCopyCat
        {
            get { return new ProductParameters(HostData.File("product.ini")); }
        }
    }

    public class ProductParameters
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal ProductParameters(string path)
        {
            if (!File.Exists(path)) return;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || line.StartsWith(";") || eq <= 0) continue;
                values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
        }

        public string propSerialKey { get { return Get("SerialKey"); } }
        public string propPcID { get { return Get("PcID"); } }
        public string propLocaleID { get { return Get("LocaleID"); } }
        public string propProductNo { get { return Get("ProductNo"); } }
        public string propRipVersion { get { return Get("RipVersion"); } }

        private string Get(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : null;
        }
    }
}
