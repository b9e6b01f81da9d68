// Stand-in for the maker's common library TelriVikCom (not available): its shared constants
// (ComConst.AbComConst), log/message texts (Common.AbComMessage) and resource strings (ResStrCommon, ResStrPropCommon).
using System.IO;

namespace TelriVikCom.ComConst
{
    public static class AbComConst
    {
        public const string MUTEX_NAME = "TelriVik.AppWebcProfile";
        public const string NT_LOG_ST_PRFL = "AppWebcProfile";
        public const int NT_SUCCESS = 0;

        public const string REG_LOCAL_MACHINE = "HKEY_LOCAL_MACHINE";
        public const int RLP_ADMIN_CHECK_USERS = 0;
        public const string REG_KEY_INSTALLDIR = "InstallDir";
        public const string REG_KEY_PROFILE_SEARCH = "ProfileSearchDate";
        public const int REG_MAX_KEY_SIZE = 260;

        public const int CODE_FLG1_NW = 1;
        public const int CODE_FLG3_PARAM = 3;
        // Download credentials, PARAM-encoded and split in two halves.
        public const string BASE_AUTH_USER1 = "4E504";
        public const string BASE_AUTH_USER2 = "B595E";
        public const string BASE_AUTH_PASSWD1 = "5850110";
        public const string BASE_AUTH_PASSWD2 = "E0C0E0A";

        public const string INI_SERIALKEY = "SerialKey";
        public const string INI_PCID = "PcID";
        public const string INI_LOCALID = "LocaleID";
        public const string INI_PRODUCTNO = "ProductNo";
        public const string INI_RIPVERSION = "RipVersion";

        public static readonly string DOWNLOAD_FOLDER_PROFILE = Path.DirectorySeparatorChar + "Profile";
        public static readonly string TEMP_FOLDER = Path.DirectorySeparatorChar + "Tmp";
        public const string PROFILE_INSTALL_LIST = "InstallList.txt";
        public const string PRINTER_FOLDER = "Printer";
        public const string XML_FILE_TYPE = "*.xml";
        public const string FUNNEL = "=";
        public const string START_USER_SEP = "<";
        public const string MODEL_CD = "MODEL_CD";
        public const string INK_CD = "INK_CD";
        public const string MODEL_NAME = "MODEL_NAME";
        public const string INKTYPE_DISCHARGE = "DSC";
        public const string INKTYPE_WHITE = "WHT";

        public const string DS_TBLKEY_MODEL = "MODEL";
        public const string DS_TBLKEY_AREA = "AREA";
        public const string DS_TBLKEY_COLORSET = "COLORSET";
        public const string DS_CLM_NAME_MODEL = "MODEL";
        public const string DS_CLM_NAME_MODELSUB = "MODELSUB";
        public const string DS_CLM_NAME_MODELIN = "MODELIN";
        public const string DS_CLM_NAME_NAME = "NAME";
        public const string DS_CLM_NAME_MODELIN_NAME = "MODELIN_NAME";
        public const string DS_CLM_NAME_INKVARIATIONCD = "INKVARIATIONCD";
        public const string DS_CLM_NAME_AREACD = "AREACD";

        public static class object_common
        {
            public const string METHOD_SEP = ".";
        }

        public static class StrSet
        {
            public const string STR_EMPTY = "";
            public const string STR_ENTER = "\n";
            public const string STR_STT1 = "";
        }
    }
}

namespace TelriVikCom.Common
{
    public static class AbComMessage
    {
        public const string NT_OUTLOG_ENTER = "Enter";
        public const string NT_OUTLOG_EXIT = "Leave";
        public const string StrOpenPren = "(";
        public const string StrClosePren = ")";
        // These three are also message keys (lang/message.txt).
        public const string Err_PrinterInitProfileException = "ERR_PRINTER_INIT";
        public const string Err_AreaInitProfileException = "ERR_AREA_INIT";
        public const string Err_ColorsetInitProfileException = "ERR_COLORSET_INIT";
        public const string Err_OpenRegistryMiss = "Cannot read the registry value (";
        public const string Err_PrinterInfoCheckCheck = "Printer file is incomplete (";
    }
}

namespace TelriVikCom
{
    public static class ResStrCommon
    {
        public const string DW_TITLE_ANNOUNCE = "AppInitializeProfile.RunInitialization";
        public const string DW_EX_INITIAL_FINISH = "Initialization finished";
    }

    public static class ResStrPropCommon
    {
        public const string DW_EX_INITIAL = "Initialization started";
        public const string DW_NOTFOUND_MDB = "DW_NOTFOUND_MDB"; // message key
    }
}
