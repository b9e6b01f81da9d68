// Stand-in for the maker's common library TelriVikCom (not available): application start-up
// (AbAppInitialize) and the shared start-up data (InitData).
using System.IO;
using TelriVikCom.ConsoleLog;
using TelriVikCom.XmlParam.MiwsProxy;

namespace TelriVikCom.Initialize
{
    public abstract class AbAppInitialize
    {
        public string ModuleName { get; set; }

        public abstract void setModuleName();

        protected abstract bool RunInitialization();

        public bool ArgNativeInitilize(string name, string[] args)
        {
            ConsoleSetting.Write("0 " + name + " start, arguments: " + string.Join(" ", args ?? new string[0]));
            return true;
        }

        /// <summary>Loads InitData, checks that the host data folder exists, then runs the program's own initialisation.</summary>
        public bool InitilizeClientApp()
        {
            InitData data = InitData.Instance;
            if (!Directory.Exists(HostData.Folder))
            {
                ConsoleSetting.Write("0 " + ModuleName + " host data folder not found: " + HostData.Folder);
                return false;
            }
            return RunInitialization();
        }

        public void FinalizeClientApp()
        {
            ConsoleSetting.Write("0 " + ModuleName + " end");
        }
    }

    public sealed class InitData
    {
        public static readonly InitData Instance = new InitData();

        private XmlParamProxy paramProxy;

        private InitData() { }

        public AbAppInitialize LogOutInstance { get; set; }

        public string RegWeb { get; set; } = @"SOFTWARE\TelriVik\WebAccess";

        public string RegRLP { get; set; } = @"SOFTWARE\TelriVik\RasterLinkPro";

        /// <summary>The proxy settings, read from hostdata/proxy.xml on first use.</summary>
        public XmlParamProxy ParamProxyInstance
        {
            get
            {
                if (paramProxy == null) paramProxy = new XmlParamProxy();
                return paramProxy;
            }
            set { paramProxy = value; }
        }
    }
}
