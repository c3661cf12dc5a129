using System.Net.NetworkInformation;

namespace SELVAZO
{
    /// <summary>Whether the machine has a network to send mail on.</summary>
    public static class InternetConnection
    {
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
