/*
 * Numbers object kinds from Module = 1 up to VirtualModule = 6; zero has no name.
 */
using System;

namespace Link.Cob.NonSafe.Utility
{

    /// <summary>
    /// Object Type
    /// </summary>
    public enum ObjectType
    {
        Module = 1,
        InputChannel,
        OutputChannel,
        Ccb,
        LocalPSU,
        VirtualModule
    }
}
