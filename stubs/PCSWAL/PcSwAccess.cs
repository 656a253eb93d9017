// Stand-in for the PC software access layer (PCSWAL.dll): it only records whether it listens.
using Link.Cob.LinkInterfaces;

namespace Link.Cob.PCSWAL
{
    public class PcSwAccess : IPcSwAL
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
