using System;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Link.Cob;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Reads and sets the backlight idle timeout, keeping the registry, the stored software
    /// configuration and the power manager in step.
    /// </summary>
    public static class BackLight
    {
        #region member variables
        private const string USER_IDLE_KEY_PATH = @"System\CurrentControlSet\Control\Power\Timeouts";
        private static bool backLightOnStatus = true;
        /// <summary>
        /// Cached value, returned unchanged when reading the stored configuration fails.
        /// </summary>
        private static uint userIdleDuration = 0;
        private const int EVENT_SET = 0x3;
        #endregion

        #region PInvoke Methods
        //Method present in Coredll.dll file, Link this to Coredll.dll and create a Win event
        [DllImport("Coredll", EntryPoint = "CreateEvent")]
        private static extern IntPtr CreateEvent(int dwReserved, bool bManualReset, bool bInitialState, string Name);
        //Method to indicate App has done some action like touch the screen or power management has to be exit 
        [DllImport("Coredll", EntryPoint = "EventModify")]
        private static extern bool EventModify(IntPtr hEvent, int func);
        //Method to Close handle of application
        [DllImport("Coredll", EntryPoint = "CloseHandle")]
        private static extern bool CloseHandle(IntPtr handle);
        #endregion

        public static uint UserIdleDuration
        {
            get
            {
                try
                {
                    userIdleDuration= LinkComponents.CobSWConfiguration.GetBacklightDuration();
                }
                catch (Exception ex)
                {
                    LinkTraceLog.WriteLine("BackLight:UserIdleDuration_get, " + ex.Message);
                }
                return userIdleDuration;
            }
            set
            {
                try
                {
                    userIdleDuration = value;

                    // If the key is missing, neither the registry nor the stored configuration is
                    // updated, but the power manager is still told to reload.
                    RegistryKey objRegKey = Registry.LocalMachine.OpenSubKey(USER_IDLE_KEY_PATH, true);
                    if (objRegKey != null)
                    {
                        // Stored as a DWORD because the value is a uint.
                        objRegKey.SetValue("ACUserIdle", value, RegistryValueKind.DWord);

                        LinkComponents.CobSWConfiguration.SetBacklightDuration(userIdleDuration);
                        LinkComponents.CobSWConfiguration.CommitChanges();

                        objRegKey.Flush();
                        objRegKey.Close();
                    }

                    //This step is needed to refresh the Application Power Management Idle Timeout value,
                    //Since the Register value is cached at the time of App start.
                    IntPtr resetHandle = CreateEvent(0, false, false, "PowerManager/ReloadActivityTimeouts");
                    // Setting the named event makes the power manager read the timeouts again; 0x3
                    // is the value this code passes for set.
                    EventModify(resetHandle, EVENT_SET);
                    // The handle is closed right away; the event has already been signalled.
                    CloseHandle(resetHandle);
                }
                catch (Exception ex)
                {
                    LinkTraceLog.WriteLine("BackLight:UserIdleDuration_set, " + ex.Message);
                }
            }
        }
    }
}
