// Stand-in for the controller's CCB data client (CcbDC.dll): it only records whether it listens.
using Link.Cob.LinkInterfaces;

namespace Link.Cob.CcbDC
{
    public class CcbDataClient : ICcbDataClient
    {
        public bool IsRunning { get; private set; }

        public void StartListening()
        {
            IsRunning = true;
        }

        public void StoplListening()
        {
            IsRunning = false;
        }
    }
}
