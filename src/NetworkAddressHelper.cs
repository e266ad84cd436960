/*
 * Picks the local IPv4 address that shares a network with a reference address. It walks the
 * Ethernet interfaces that are up and uses IsSameSubnet, which compares addresses as dotted text
 * on their first three parts only.
 */
#region NameSpaces
using System;

using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Net;
#endregion

internal sealed class NetworkAddressHelper
{
  public static string FindEthernetAddress(IPAddress ipRef)
  {
    string strMyAdr = string.Empty;
    NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();
    foreach (NetworkInterface Interface in nics)
    {
      if (Interface.NetworkInterfaceType == NetworkInterfaceType.Ethernet && Interface.OperationalStatus == OperationalStatus.Up)
      {
        IPInterfaceProperties IPProperties = Interface.GetIPProperties();
        UnicastIPAddressInformationCollection addresses = IPProperties.UnicastAddresses;
        foreach (UnicastIPAddressInformation ipInfo in addresses)
        {
          if (ipInfo.Address.AddressFamily == AddressFamily.InterNetwork)
          {
            // Keeps the last IPv4 candidate seen. With no match the method returns that one, and
            // it returns an empty string when no such address exists.
            strMyAdr = ipInfo.Address.ToString();
            if (NetworkAddressHelper.IsSameSubnet(strMyAdr, ipRef.ToString()) == true)
            {
              return strMyAdr;
            }
          }
        }
      }
    }
    return strMyAdr;
  }
  public static bool IsSameSubnet(string strAdr, string strRefAdr)
  {
    string[] splitStrA = strAdr.Split(new Char [] { '.' });
    string[] splitStrRef = strRefAdr.Split(new Char [] { '.' });
    bool bReturn = true;

    for(int i = 0; i < 3; i++)
    {
      if(splitStrA[i] != splitStrRef[i])
      {
        bReturn = false;
        break;
      }
    }
    return bReturn;
  }
}
