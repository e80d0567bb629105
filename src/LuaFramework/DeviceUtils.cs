/*
 * Reports network state and supplies a device identifier. GetIP4 scans the interfaces for an IPv4
 * address, and the two reachability properties read Unity's internet reachability. The identifier
 * is built once from a random number and the clock. It is then stored in PlayerPrefs under "mac"
 * and cached in a static field, so later reads touch neither.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using UnityEngine;
namespace LuaFramework
{
    public static class DeviceUtils
    {

        private static string _mac;
        /// <summary>
        /// Visits every unicast address on every IPv4-capable interface and overwrites the result
        /// on each IPv4 match, so the address enumerated last wins; with no match it returns an
        /// empty string.
        /// </summary>
        public static string GetIP4()
        {
            string localIP = string.Empty;
            try
            {
                NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface networkInterface in networkInterfaces)
                {
                    if (networkInterface.Supports(NetworkInterfaceComponent.IPv4))
                    {
                        UnicastIPAddressInformationCollection UnicastIPAddressInformationCollection = networkInterface.GetIPProperties().UnicastAddresses;
                        if (UnicastIPAddressInformationCollection.Count > 0)
                        {
                            foreach (UnicastIPAddressInformation UnicastIPAddressInformation in UnicastIPAddressInformationCollection)
                            {
                                if (UnicastIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    localIP = UnicastIPAddressInformation.Address.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // An exception during the scan is swallowed, and whatever address was found before it
            // is returned.
            return localIP;
        }
        public static string mac
        {
            get
            {
                // Null only on the first read in a process; after that the cached value returns
                // without touching PlayerPrefs.
                if (_mac == null)
                {

                    if (PlayerPrefs.HasKey("mac"))
                    {
                        _mac = PlayerPrefs.GetString("mac");
                    }
                    else
                    {
                        // Nothing stored yet, so generate a value and save it so later runs reuse
                        // the same string.
                        _mac = CreateMacAddress();
                        PlayerPrefs.SetString("mac", _mac);
                    }
                }
                return _mac;
            }
        }

        static string CreateMacAddress()
        {
            string macAddress = string.Empty;
            if (macAddress == string.Empty)
            {
                System.DateTime startTime = new System.DateTime(1970, 1, 1);
                // Concatenates an integer from 0 to 99999 with the elapsed milliseconds since the
                // epoch, rounded up; e.g. 4217 and 12345.2 give "421712346".
                macAddress = ((int)(UnityEngine.Random.value * 100000)).ToString() + System.Math.Ceiling((System.DateTime.Now - startTime).TotalMilliseconds).ToString();
            }
            return macAddress;
        }

        public static bool NetAvailable
        {
            get
            {
                return Application.internetReachability != NetworkReachability.NotReachable;
            }
        }

        public static bool IsWifi
        {
            get
            {
                return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
            }
        }
    }
}
