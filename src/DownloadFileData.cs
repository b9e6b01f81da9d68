/*
 * Holds the attributes of one downloadable file as a plain record: each value is a public
 * read/write property over a private field, with no validation, parsing or behavior of its own.
 * Every value is a string except prpInstalled, a bool; sizes, dates and versions are kept as text,
 * so any numeric or date meaning has to be given by whoever reads them.
 */
namespace TelriVik.Profile {
    public class DownloadFileData {
        /// <summary>
        /// Sets every field to false or null explicitly, the same values the fields would have by
        /// default, so a fresh instance reports not installed and has no codes, names or versions.
        /// </summary>
        public DownloadFileData() {
            _prpInstalled = false;

            _prpMachineCD = null;
            _prpMachineSubCD = null;
            _prpMachineInnerCD = null;
            _prpInkVariationCD = null;
            _prpColorSetCD = null;
            _prpOutputSettingCD = null;
            _prpFileSize = null;
            _prpInfoUrl = null;
            _prpOpenDate = null;
            _prpProfileVersion = null;
            _prpMediaCD = null;
            _prpReqVersionFarm = null;
            _prpMaxVersionFarm = null;
            _prpReqVersionRL = null;
            _prpMaxVersionRL = null;
            _prpMediaName = null;
            _prpMediaMaterialName = null;
            _prpMediaMakerName = null;
            _prpModelName = null;
            _prpInksetName = null;
            _prpOutputSettingName = null;
        }

        /// <summary>
        /// The only non-string value; it is false until a caller sets it.
        /// </summary>
        private bool _prpInstalled;
        public bool prpInstalled {
            get { return _prpInstalled; }
            set { _prpInstalled = value; }
        }

        /// <summary>
        /// The code values below are opaque strings; this class never checks them against each
        /// other or against any list.
        /// </summary>
        private string _prpMachineCD;
        public string prpMachineCD {
            get { return _prpMachineCD; }
            set { _prpMachineCD = value; }
        }

        private string _prpMachineSubCD;
        public string prpMachineSubCD {
            get { return _prpMachineSubCD; }
            set { _prpMachineSubCD = value; }
        }

        private string _prpMachineInnerCD;
        public string prpMachineInnerCD {
            get { return _prpMachineInnerCD; }
            set { _prpMachineInnerCD = value; }
        }

        private string _prpInkVariationCD;
        public string prpInkVariationCD {
            get { return _prpInkVariationCD; }
            set { _prpInkVariationCD = value; }
        }

        private string _prpColorSetCD;
        public string prpColorSetCD {
            get { return _prpColorSetCD; }
            set { _prpColorSetCD = value; }
        }

        private string _prpOutputSettingCD;
        public string prpOutputSettingCD {
            get { return _prpOutputSettingCD; }
            set { _prpOutputSettingCD = value; }
        }

        /// <summary>
        /// Stored as text rather than a number, so using a size needs a parse by the caller.
        /// </summary>
        private string _prpFileSize;
        public string prpFileSize {
            get { return _prpFileSize; }
            set { _prpFileSize = value; }
        }

        /// <summary>
        /// URL
        /// </summary>
        private string _prpInfoUrl;
        /// <summary>
        /// Kept as an unparsed string; nothing here checks that it is well formed.
        /// </summary>
        public string prpInfoUrl {
            get { return _prpInfoUrl; }
            set { _prpInfoUrl = value; }
        }

        private string _prpOpenDate;
        /// <summary>
        /// A date held as text in whatever form it was supplied.
        /// </summary>
        public string prpOpenDate {
            get { return _prpOpenDate; }
            set { _prpOpenDate = value; }
        }

        private string _prpProfileVersion;
        /// <summary>
        /// Version text stays unparsed; an ordinal comparison of two such strings does not order
        /// them numerically, as "10" sorts before "9".
        /// </summary>
        public string prpProfileVersion {
            get { return _prpProfileVersion; }
            set { _prpProfileVersion = value; }
        }

        private string _prpMediaCD;
        public string prpMediaCD {
            get { return _prpMediaCD; }
            set { _prpMediaCD = value; }
        }

        private string _prpReqVersionFarm;
        /// <summary>
        /// The required and maximum values for Farm and for RL form two pairs; this class does not
        /// check that a required value is at or below its maximum.
        /// </summary>
        public string prpReqVersionFarm {
            get { return _prpReqVersionFarm; }
            set { _prpReqVersionFarm = value; }
        }

        private string _prpMaxVersionFarm;
        public string prpMaxVersionFarm {
            get { return _prpMaxVersionFarm; }
            set { _prpMaxVersionFarm = value; }
        }

        private string _prpReqVersionRL;
        public string prpReqVersionRL {
            get { return _prpReqVersionRL; }
            set { _prpReqVersionRL = value; }
        }

        private string _prpMaxVersionRL;
        public string prpMaxVersionRL {
            get { return _prpMaxVersionRL; }
            set { _prpMaxVersionRL = value; }
        }

        private string _prpMediaName;
        /// <summary>
        /// Display names follow, separate from the code values above; either may be null when a
        /// caller sets only one.
        /// </summary>
        public string prpMediaName {
            get { return _prpMediaName; }
            set { _prpMediaName = value; }
        }

        private string _prpMediaMaterialName;
        public string prpMediaMaterialName {
            get { return _prpMediaMaterialName; }
            set { _prpMediaMaterialName = value; }
        }

        private string _prpMediaMakerName;
        public string prpMediaMakerName {
            get { return _prpMediaMakerName; }
            set { _prpMediaMakerName = value; }
        }

        private string _prpModelName;
        public string prpModelName {
            get { return _prpModelName; }
            set { _prpModelName = value; }
        }

        private string _prpInksetName;
        public string prpInksetName {
            get { return _prpInksetName; }
            set { _prpInksetName = value; }
        }

        private string _prpOutputSettingName;
        public string prpOutputSettingName {
            get { return _prpOutputSettingName; }
            set { _prpOutputSettingName = value; }
        }

    }
}
