/*
 * Holds one process-wide manual-reset event, created unsignaled, for cross-thread signalling.
 */
using System.Threading;

namespace Link.Cob.NonSafe.Utility
{
     public static class CcbDCEvents
    {
         public static ManualResetEvent RequestToCcbSLEvent = new ManualResetEvent(false);
    }
}
