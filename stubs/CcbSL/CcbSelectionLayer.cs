// Stand-in for the controller's CCB selection layer (CcbSL.dll): it only records whether it runs.
using Link.Cob.LinkInterfaces;

namespace Link.Cob.CcbSL
{
    public class CcbSelectionLayer : ICcbSelectionLayer
    {
        public bool IsRunning { get; private set; }

        public void Start()
        {
            IsRunning = true;
        }

        public void Stop()
        {
            IsRunning = false;
        }
    }
}
