// Stand-in for the maker's common library TelriVikCom (not available): localised strings, read from
// lang/literal.txt and lang/message.txt beside the program (UTF-8, KEY=value lines).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TelriVikCom.Localize
{
    public static class PropLocalize
    {
        private static readonly Lazy<AbStrLocalizer> literal = new Lazy<AbStrLocalizer>(() => new AbStrLocalizer("literal.txt"));
        private static readonly Lazy<AbStrLocalizer> message = new Lazy<AbStrLocalizer>(() => new AbStrLocalizer("message.txt"));

        public static AbStrLocalizer propLiteral { get { return literal.Value; } }

        public static AbStrLocalizer propMessage { get { return message.Value; } }
    }

    public class AbStrLocalizer
    {
        private readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        /// <summary>Reads lang/&lt;fileName&gt;; a missing file gives no strings.</summary>
        public AbStrLocalizer(string fileName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang", fileName);
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (line.TrimStart().StartsWith("#") || eq <= 0) continue;
                strings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
            }
        }

        /// <summary>The string for the key, or the key itself when there is none.</summary>
        public string getString(string key)
        {
            string value;
            return key != null && strings.TryGetValue(key, out value) ? value : key;
        }
    }
}
