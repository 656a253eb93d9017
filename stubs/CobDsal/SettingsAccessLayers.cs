// Stand-in for the controller's device settings access layers (CobDsal.dll): the web path and
// certificate calls are only counted; the other layers have no called members.
using Link.Cob.LinkInterfaces;

namespace Link.Cob.CobDsal
{
    public class CobDeviceSettingsAL : ICobDeviceSettingsAL
    {
        public int WebDefaultPathSetCount { get; private set; }
        public int WebCertificateReadCount { get; private set; }

        public void SetWebDefaultPath()
        {
            WebDefaultPathSetCount++;
        }

        public void ReadWebCertificate()
        {
            WebCertificateReadCount++;
        }
    }

    public class EthernetSettingsAL : IEthernetSettingsAL
    {
    }

    public class LanguageSettingsAL : ILanguageSettingsAL
    {
    }

    public class BacklightSettingsAL : IBacklightSettingsAL
    {
    }
}
