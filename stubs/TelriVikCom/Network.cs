// Stand-in for the maker's common library TelriVikCom (not available): its network check.
using System.Net.NetworkInformation;

namespace TelriVikCom.Network.WinNetworkCtrl
{
    public class WinNetworkCtrl
    {
        /// <summary>true if any network interface is up. The loopback counts (the stand-in server is local);
        /// Mono reports it as Unknown on Linux, so a loopback that is not Down counts as up.</summary>
        public static bool IsNetworkAvailable()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up) return true;
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback && ni.OperationalStatus != OperationalStatus.Down) return true;
            }
            return false;
        }
    }
}
