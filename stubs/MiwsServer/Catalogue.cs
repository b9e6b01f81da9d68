// Stand-in for the maker's miws service catalogue and profile archives (not available): the profiles of
// catalogue.csv, the getDeviceProfile search over them, and per profile one .rlarp archive (a zip holding a
// blank placeholder profile <name>.icc for profile version 1.0, <name>.icm otherwise) built in memory.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using TelriVikCom.Code;

namespace MiwsServer
{
    internal sealed class Catalogue
    {
        // catalogue.csv columns (FileSize and InfoUrl are computed)
        private const int Machine = 0, Sub = 1, Inner = 2, Ink = 3, Product = 6, ReqRL = 9, MaxRL = 10, Area = 11,
            OpenDate = 12, ProfileVersion = 13, Name = 18, ColumnCount = 19, FileSize = -1, InfoUrl = -2;

        // getDeviceProfile's result elements (return value first) and the column each comes from
        private static readonly string[] ResultNames = { "machineCD", "machineSubCD", "machineInnerCD",
            "inkVariationCD", "colorSetCD", "outputSettingCD", "fileSize", "infoUrl", "openDate", "profileVersion",
            "mediaCD", "reqVersionFarm", "maxVeresionFarm", "reqVersionRL", "maxVersionRL", "mediaName",
            "mediaMaterialName", "mediaMakerName" };
        private static readonly int[] ResultColumns = { 0, 1, 2, 3, 4, 5, FileSize, InfoUrl, 12, 13, 14, 7, 8, 9, 10, 15, 16, 17 };

        // getDeviceProfile's parameters: machine, sub, inner, ink codes, product, farm version, RL version,
        // locale, area, search date "yyyy/MM/dd HH:mm:ss"; farm version, area and date may be absent
        private static readonly string[] ParameterNames = { "inMachineCD", "inMachineSubCD", "inMachineInnerCD",
            "inInkVariationCD", "inProductCD", "inVersionFarm", "inVersionRL", "localeID", "inAreaCD", "inSearchDate" };

        private readonly List<string[]> rows = new List<string[]>();
        private readonly Dictionary<string, byte[]> archives = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly string baseUrl;

        public Catalogue(string file, string baseUrl)
        {
            this.baseUrl = baseUrl;
            foreach (string line in File.ReadAllLines(file).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")))
            {
                string[] row = line.Split(',').Select(s => s.Trim()).ToArray();
                if (row.Length != ColumnCount)
                    throw new InvalidDataException("catalogue.csv: " + ColumnCount + " columns expected: " + line);
                rows.Add(row);
                archives[row[Name] + ".rlarp"] = BuildArchive(row[Name] + (row[ProfileVersion] == "1.0" ? ".icc" : ".icm"));
            }
        }

        public byte[] FindArchive(string fileName)
        {
            byte[] archive;
            return archives.TryGetValue(fileName, out archive) ? archive : null;
        }

        public List<object> GetDeviceProfile(Func<string, string> parameter)
        {
            string[] p = new string[ParameterNames.Length];
            for (int i = 0; i < p.Length; i++)
            {
                string encoded = parameter(ParameterNames[i]);
                if (encoded != null && !CodeCtrl.DecryNW2Param(encoded, ref p[i]))
                    return Program.Error("1001", "Cannot decode " + ParameterNames[i]);
                if (string.IsNullOrEmpty(p[i]) && i <= 6 && i != 5)
                    return Program.Error("1002", "Missing " + ParameterNames[i]);
            }
            DateTime date;
            if (!string.IsNullOrEmpty(p[9]) && !DateTime.TryParseExact(p[9], "yyyy/MM/dd HH:mm:ss",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return Program.Error("1003", "Bad search date " + p[9]);

            List<string[]> found = rows.Where(r =>
                r[Machine] == p[0] && r[Sub] == p[1] && r[Inner] == p[2] && r[Ink] == p[3] && r[Product] == p[4]
                && CompareVersions(r[ReqRL], p[6]) <= 0 && CompareVersions(p[6], r[MaxRL]) <= 0
                && (string.IsNullOrEmpty(p[8]) || r[Area] == p[8])
                && (string.IsNullOrEmpty(p[9]) || string.CompareOrdinal(r[OpenDate], p[9]) >= 0)).ToList(); // same fixed format

            List<object> result = new List<object>();
            for (int k = 0; k < ResultNames.Length; k++)
            {
                int column = ResultColumns[k];
                result.Add(ResultNames[k]);
                result.Add(found.Select(r => Program.Encode(column == FileSize ? archives[r[Name] + ".rlarp"].Length.ToString()
                    : column == InfoUrl ? baseUrl + "profiles/" + r[Name] + ".rlarp" : r[column])).ToArray());
            }
            return result;
        }

        // dotted numeric comparison ("6.2" < "6.10"); missing or non-numeric parts count as 0
        private static int CompareVersions(string a, string b)
        {
            Func<string, int[]> parts = v => v.Split('.').Select(s => { int n; int.TryParse(s, out n); return n; }).ToArray();
            int[] x = parts(a), y = parts(b);
            for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
            {
                int c = (i < x.Length ? x[i] : 0).CompareTo(i < y.Length ? y[i] : 0);
                if (c != 0)
                    return c;
            }
            return 0;
        }

        // the .rlarp (zip) with one placeholder profile; fixed timestamp, so the bytes never vary
        private static byte[] BuildArchive(string entryName)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    ZipArchiveEntry entry = zip.CreateEntry(entryName, CompressionLevel.NoCompression);
                    entry.LastWriteTime = new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.Zero);
                    byte[] text = Encoding.ASCII.GetBytes("Placeholder profile " + entryName + " (miws stand-in; not a real ICC profile)\n");
                    using (Stream content = entry.Open())
                        content.Write(text, 0, text.Length);
                }
                return stream.ToArray();
            }
        }
    }
}
