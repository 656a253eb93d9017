// Stand-in for the controller's system image manager (ADL.dll): it only records whether it polls.
using Link.Cob.LinkInterfaces;

namespace Link.Cob.ADL
{
    public class SystemImageManager : ISystemImageManager
    {
        public bool IsRunning { get; private set; }

        public void StartSystemPoll()
        {
            IsRunning = true;
        }

        public void StopSystemPoll()
        {
            IsRunning = false;
        }
    }
}
