// Stand-in for the web server access layer (WSMBSAL.dll): it only records whether it listens.
using Link.Cob.LinkInterfaces;

namespace Link.Cob.WSMBSAL
{
    public class WebServerAccess : IWsMbsAL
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
