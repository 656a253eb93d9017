/*
 * Keeps a process-wide registry that maps ApplicationThreads members to the Thread object or name
 * string that registered them, plus one monitor counter per enum member. ThreadInfoWrite registers
 * an entry and, when logging is open, appends the thread's name and hex ID to a text file.
 * RemoveThread drops an entry and zeroes its counter, while ThreadExist, GetThreadID and
 * GetAllThreads read the registry. The static constructor sizes the counters and opens the
 * optional log, and CloseAll closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    #region ThreadUtility
    /// <summary>
    /// This class is used to give the thread information by the thread . its easily to get relative informations
    /// </summary>
    public static class ThreadUtility
    {
        #region Constants

        public const Int32 MAXIMUM_COUNTER_FOR_INDIVIDUAL_THREAD = 255;
        #endregion

        #region Private data Members

        /// <summary>
        /// Registered application threads and the stream for the generated text file
        /// </summary>
        private static Dictionary<ApplicationThreads, object> dicThread = new Dictionary<ApplicationThreads, object>();
        /// <summary>
        /// The log file stream and its writer stay null when logging is disabled or setup failed,
        /// and ThreadInfoWrite checks the writer before writing.
        /// </summary>
        private static FileStream fileStream;
        private static StreamWriter streamWriter;
        /// <summary>
        /// Captured once at type initialization, so the log file name reflects when this class was
        /// first used, to the minute.
        /// </summary>
        private static DateTime dateTime = System.DateTime.Now;

        #endregion

        /// <summary>
        /// Mecahnism for the monitoring the thread monitor counter
        /// </summary>
        public static Int32[] PreviousThreadList;
        /// <summary>
        /// Like PreviousThreadList, this is left null by the static constructor, so callers must
        /// assign it before use.
        /// </summary>
        public static Int32[] FailurCouter;

        /// <summary>
        /// Failure exception data
        /// </summary>
        public static Dictionary<ApplicationThreads, List<DateTime>> DictionaryOfRestartedThreads;
        /// <summary>
        /// Thread monitor Counter
        /// </summary>
        public static Int32[] ApplicationThreadMonitorCounters;
        /// <summary>
        /// Its static constructor initializes all the data
        /// </summary>
        static ThreadUtility()
        {
            // Stays null if the sizing below throws, in which case a later counter reset in
            // RemoveThread throws and is only traced.
            ApplicationThreadMonitorCounters = null;
            try
            {
                // One slot per enum member, counted through its public static fields; e.g. 12
                // members give indices 0 to 11, so indexing by Convert.ToInt16 of a member needs
                // values in that range.
                ApplicationThreadMonitorCounters = new Int32[typeof(ApplicationThreads).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).Length];

                // Logging is set up only when configuration enables thread-ID logging and a Hard
                // Disk directory exists; otherwise both writer fields stay null.
                if (LinkComponents.CobSWConfiguration.GetThreadIDLoggingStatus() && Directory.Exists("Hard Disk"))
                {
                    // The name embeds the day, month, year, hour and minute of dateTime, so starts
                    // within the same minute share one file.
                    string fileName = string.Format(@"\Hard Disk\Local_HMI_ThreadsList_{0}_{1}_{2}_{3}_{4}.txt", dateTime.Day, dateTime.Month, dateTime.Year, dateTime.Hour,dateTime.Minute);

                    // An existing file is appended to rather than overwritten.
                    if (!File.Exists(fileName))
                    {
                        fileStream = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
                        streamWriter = new StreamWriter(fileStream);
                    }
                    else
                    {
                        fileStream = new FileStream(fileName, FileMode.Append, FileAccess.Write);
                        streamWriter = new StreamWriter(fileStream);
                    }

                    // Flushes each line as it is written, so entries are on disk even if CloseAll
                    // is never called.
                    streamWriter.AutoFlush = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure is only traced, and the registry still works without logging.
                LinkTraceLog.WriteLine(string.Format("ThreadUtility.ThreadUtility {0} {1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Defaults to false until a caller sets it.
        /// </summary>
        public static bool IsSkipThreadMonitoring
        {
            get;
            set;
        }
        /// <summary>
        /// write the thread data
        /// </summary>
        /// <param name="thread"></param>
        public static void ThreadInfoWrite(object thread)
        {
            try
            {
                string threadName = string.Empty;
                Thread tempThread;
                // Accepts a Thread, whose name is used and whose ID is logged, or a plain string
                // taken as the name; any other object is ignored.
                if (thread is Thread)
                {
                    tempThread = (Thread)thread;
                    threadName = tempThread.Name;
                    // The managed ID is written in hex, e.g. 26 as 1A, the same format GetThreadID
                    // returns.
                    if (streamWriter != null)
                        streamWriter.WriteLine(string.Format("Thread name :: {0}  , Thread ID :: {1}",tempThread.Name, tempThread.ManagedThreadId.ToString("X")));
                }
                else if (thread is string)
                {
                    threadName = thread as string;
                }

                // Its only for getting the thread ID
                if (!string.IsNullOrEmpty(threadName))
                {
                    // Enum.IsDefined compares names case-sensitively, so only exact member names
                    // register, and other names are silently ignored.
                    if (Enum.IsDefined(typeof(ApplicationThreads), threadName))
                    {
                        ApplicationThreads thr = (ApplicationThreads)Enum.Parse(typeof(ApplicationThreads), threadName, true);

                        // The first registration wins; a repeat for the same member keeps the
                        // original object.
                        if (!dicThread.ContainsKey(thr))
                        {
                            // Stores the original argument, so GetThreadID can later tell Thread
                            // entries from string entries.
                            dicThread.Add(thr, thread);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("ThreadUtility.ThreadInfoWrite {0} {1}", ex.Message, ex.StackTrace));
                // After any failure the log is closed and the fields nulled, which ends logging
                // for the rest of the process.
                try
                {
                    if (streamWriter != null)
                    {
                        streamWriter.Close();
                        streamWriter = null;
                    }
                    if (fileStream != null)
                    {
                        fileStream.Close();
                        fileStream.Dispose();
                        fileStream = null;
                    }
                }
                catch (Exception)
                {
                    // Even when closing fails, the fields are dropped so no later write reuses
                    // them.
                    streamWriter = null;
                    fileStream = null;
                }

            }
        }


        /// <summary>
        /// Remove the thread from the dictionary
        /// </summary>
        /// <param name="thread"></param>
        public static void RemoveThread(object thread)
        {
            try
            {
                string threadName = string.Empty;
                // Resolves the name the same way ThreadInfoWrite does, so only an entry registered
                // under that exact member name is removed.
                if (thread is Thread)
                {
                    threadName = (thread as Thread).Name;
                }
                else if (thread is string)
                {
                    threadName = thread as string;
                }
                if (!string.IsNullOrEmpty(threadName))
                {
                    if (Enum.IsDefined(typeof(ApplicationThreads), threadName))
                    {
                        ApplicationThreads thr = (ApplicationThreads)Enum.Parse(typeof(ApplicationThreads), threadName, true);
                        if (dicThread.ContainsKey(thr))
                        {
                            dicThread.Remove(thr);
                            // The counter index is the member's numeric value, and it is reset
                            // only when an entry was actually present.
                            ApplicationThreadMonitorCounters[Convert.ToInt16(thr)] = 0;
                        }                        
                    }
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("Link.Cob.NonSafe.Utility.ThreadUtility.RemoveThread {0} {1}", ex.Message, ex.StackTrace));
            }
        }
        /// <summary>
        /// Reset the thread exception count
        /// </summary>
        /// <param name="application"></param>
        public static void RemoveThread(ApplicationThreads application)
        {
            try
            {
                // Same removal without name parsing; for an unregistered member the counter is
                // left unchanged.
                if (dicThread.ContainsKey(application))
                {
                    dicThread.Remove(application);
                    ApplicationThreadMonitorCounters[Convert.ToInt16(application)] = 0;
                }
                
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("Link.Cob.NonSafe.Utility.ThreadUtility.RemoveThread {0} {1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Its desscribes thread exist or not
        /// </summary>
        /// <param name="application"></param>
        /// <returns></returns>
        public static bool ThreadExist(ApplicationThreads application)
        {
            // True only between registration and removal.
            return dicThread.ContainsKey(application);
        }

        /// <summary>
        /// Get the thread ID
        /// </summary>
        /// <param name="application"></param>
        /// <returns></returns>
        public static string GetThreadID(ApplicationThreads application)
        {
            string threadId = string.Empty;
            try
            {
                if (dicThread.ContainsKey(application))
                {
                    // Thread entries yield the hex managed ID, string entries yield the string
                    // itself, and unregistered members give an empty string.
                    if (dicThread[application] is Thread)
                    {
                        threadId = (dicThread[application] as Thread).ManagedThreadId.ToString("X");
                    }
                    else
                    {
                        threadId = dicThread[application].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("Link.Cob.NonSafe.Utility.ThreadUtility.GetThreadID {0} {1}", ex.Message, ex.StackTrace));
            }
            return threadId;
        }

        /// <summary>
        /// Reset the list
        /// </summary>
        public static void FailureCounterReset()
        {
            // Does nothing while the dictionary is null; it clears only the restart history, not
            // the monitor counters.
            if( DictionaryOfRestartedThreads != null )
                DictionaryOfRestartedThreads.Clear();
        }
        /// <summary>
        /// Close all the files
        /// </summary>
        public static void CloseAll()
        {
            try
            {
                // The writer is closed before the stream it wraps.
                if (streamWriter != null)
                    streamWriter.Close();
                if (fileStream != null)
                    fileStream.Close();
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("ThreadUtility.CloseAll {0} {1}", ex.Message, ex.StackTrace));
            }
        }


        public static IEnumerable<KeyValuePair<ApplicationThreads, object>> GetAllThreads()
        {
            // Returns the live dictionary rather than a copy, so callers see later registrations
            // and removals.
            return dicThread;
        }
    }

    #endregion
}
