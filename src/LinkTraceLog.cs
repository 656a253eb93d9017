using System;
using System.Collections.Generic;
using System.Diagnostics;

#pragma warning disable //PRQA disable
//Log writing or close log files. Return value and exceptions are not to verify
namespace Link.Cob.NonSafe.Utility
{
    public static class LinkTraceLog
    {
        /// <summary>
        /// This never throws. Null or empty text is skipped and any failure is swallowed, so
        /// callers need no error handling.
        /// </summary>
        private static void write(String strMsg)
        {
            try
            {
                if (!string.IsNullOrEmpty(strMsg))
                {
                    System.Diagnostics.Trace.WriteLine(strMsg);
                }
            }
            catch (Exception)
            {
                // Removing and disposing the listeners named LINK and LogFileAfterMemoryFull stops
                // later writes failing on the same file. The message that failed is not retried.
                try
                {
                    //If log file size got exceeds then remove the trace listeners.
                    int iCount = Trace.Listeners.Count;
                    // From the end, so that removing a listener does not shift the ones still to come.
                    for (int i = iCount - 1; i >= 0; i--)
                    {
                        TraceListener tracelistener = Trace.Listeners[i];
                        if (tracelistener.Name.Equals("LINK") || tracelistener.Name.Equals("LogFileAfterMemoryFull"))
                        {
                            Trace.Listeners.Remove(tracelistener);
                            tracelistener.Close();
                            tracelistener.Dispose();
                        }
                    }
                }
                catch (Exception)
                { }
            }
        }

        public static void WriteLine(string strMsg)
        {
            write(strMsg);
        }

        public static void WriteLine(string strMsg, string strMsg2)
        {
            // The two parts are joined with one space, for example "A" and "B" give "A B". A null
            // part formats as empty.
            write(string.Format("{0} {1}", strMsg, strMsg2));
        }

        public static void WriteLine(char strMsg)
        {
            write(strMsg.ToString());
        }
    }
}
#pragma warning restore //PRQA enable
