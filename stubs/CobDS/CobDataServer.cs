// Stand-in for the controller's COB data server (CobDS.dll): the MAC ID is this machine's network
// hardware address, and every event handed in is accepted and kept.
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.CobDS
{
    public class CobDataServer : ICobDataServer
    {
        public List<IDataProvider> Events { get; } = new List<IDataProvider>();

        public byte[] GetMacID()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => n.GetPhysicalAddress().GetAddressBytes())
                .FirstOrDefault(a => a.Length == 6 && a.Any(b => b != 0)) ?? new byte[6];
        }

        public bool AddCobEvent(IDataProvider eventData)
        {
            Events.Add(eventData);
            return true;
        }
    }
}
