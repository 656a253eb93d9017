// Stand-in for the controller's process image access layer (CobPial.dll); nothing of it is called.
using Link.Cob.LinkInterfaces;

namespace Link.Cob.CobPial
{
    public class CobProcessImageAccessLayer : ICobProcessImageAccessLayer
    {
    }
}
