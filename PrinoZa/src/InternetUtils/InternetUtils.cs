using System.Net.NetworkInformation;

namespace PrinoZa.InternetUtils
{
    public static class InternetUtils
    {
        /// <summary>
        /// True when a network interface other than loopback is up.
        /// </summary>
        public static bool IsConnectedToInternet()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
