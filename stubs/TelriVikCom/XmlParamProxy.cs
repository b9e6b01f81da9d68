// Stand-in for the maker's common library TelriVikCom (not available): the proxy settings, kept in
// hostdata/proxy.xml as <Proxy><Use/><Address/><Port/></Proxy>.
using System;
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace TelriVikCom.XmlParam.MiwsProxy
{
    public class XmlParamProxy
    {
        public bool propUse { get; set; }
        public string propAddress { get; set; }
        public int propPort { get; set; }

        /// <summary>Reads hostdata/proxy.xml (no proxy, port 8080, when the file is missing).</summary>
        public XmlParamProxy()
        {
            propAddress = "";
            propPort = 8080;
            string path = HostData.File("proxy.xml");
            if (!File.Exists(path)) return;
            XElement root = XDocument.Load(path).Root;
            propUse = string.Equals((string)root.Element("Use"), "true", StringComparison.OrdinalIgnoreCase);
            propAddress = ((string)root.Element("Address") ?? "").Trim();
            int port;
            propPort = int.TryParse((string)root.Element("Port"), out port) ? port : 8080;
        }

        /// <summary>A WebProxy for address:port, or null if the address is empty or invalid.</summary>
        public object GetProxyInfo()
        {
            if (string.IsNullOrEmpty(propAddress)) return null;
            try
            {
                return new WebProxy(propAddress, propPort);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>Writes the three values back to hostdata/proxy.xml.</summary>
        public bool SaveProxyInfo()
        {
            try
            {
                new XDocument(new XElement("Proxy",
                    new XElement("Use", propUse ? "true" : "false"),
                    new XElement("Address", propAddress ?? ""),
                    new XElement("Port", propPort))).Save(HostData.File("proxy.xml"));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
