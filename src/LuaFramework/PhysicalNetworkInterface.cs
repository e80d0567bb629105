/*
 * Provides a local IPv4 address and a per-device identifier. GetIP4 scans every network adapter
 * that supports IPv4 and returns the text of the last IPv4 unicast address it meets, or an empty
 * string when none is found or enumeration throws. The mac property is cached in memory, then in
 * PlayerPrefs under "mac", and only generated when neither holds a value. The generated value is
 * then reused on later launches on the same device.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using UnityEngine;

namespace LuaFramework
{
    public static class PhysicalNetworkInterface
    {
        public static string GetIP4()
        {
            string ip = string.Empty;
            try
            {
                NetworkInterface[] netAdapters = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface netAdapter in netAdapters)
                {
                    if (netAdapter.Supports(NetworkInterfaceComponent.IPv4))
                    {
                        // Only unicast addresses are considered; multicast and anycast entries of
                        // the adapter are ignored.
                        UnicastIPAddressInformationCollection UnicastIPInfoCol = netAdapter.GetIPProperties().UnicastAddresses;
                        if (UnicastIPInfoCol.Count > 0)
                        {
                            foreach (UnicastIPAddressInformation UniIPInfo in UnicastIPInfoCol)
                            {
                                //得到IPv4的地址。 AddressFamily.InterNetwork指的是IPv4  
                                if (UniIPInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                                {
                                    // Not breaking here means each later match overwrites ip, so
                                    // the result comes from the last adapter enumerated.
                                    ip = UniIPInfo.Address.ToString();

                                }
                            }

                        }
                    }
                }
            }
            catch { }//忽略错误  

            return ip;
        }


        private static string _mac;
        /// <summary>保存mac地址的</summary>
        public static string mac
        {
            get
            {
                if (_mac != null)
                {
                    return _mac;
                }
                else
                {
                    if (PlayerPrefs.HasKey("mac"))
                    {
                        // A value saved by an earlier run takes precedence over generating a new
                        // one.
                        _mac = PlayerPrefs.GetString("mac");
                    }
                    else
                    {
                        _mac = CreateMacAddress();
                        PlayerPrefs.SetString("mac", _mac);
                    }
                    return _mac;
                }
            }
        }

        /// <summary>Create一个mac地址 取毫秒时间和一个随机数拼接的</summary>
        private static string CreateMacAddress()
        {
            string mac = string.Empty;
            if (mac == string.Empty)
            {
                DateTime startTime = new DateTime(1970, 1, 1);
                // A random integer from 0 to 100000 followed by the whole milliseconds since
                // 1970-01-01; e.g. Random.value 0.42317 gives "42317" plus the millisecond digits.
                // It is an identifier string, not a hardware address.
                mac = ((int)(UnityEngine.Random.value * 100000)).ToString() + System.Math.Ceiling((DateTime.Now - startTime).TotalMilliseconds).ToString();
            }
            return mac;
        }
    }
}
