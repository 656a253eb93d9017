/*
 * Acts as the process-wide hub for this software. It loads service components from DLLs by
 * reflection, starts and stops them, launches helper executables, and holds shared flags, counters
 * and settings as static state. StartExternalInterfaces uses the configuration and the device
 * settings layer that InitializeCoreServices creates, so it has to run after it. SuspendThreads
 * stops the pollers and listeners, kills the helper processes, closes threads and re-enables the
 * task bar. LicenseKeyData sends GUID read or write requests through the IO data server and blocks
 * on an event until its completion callback fires. It then decodes the license key, checks it
 * against this unit and stores the resulting license in the configuration.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Linq;
using Link.Cob.LinkInterfaces;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// LinkComponents class
    /// </summary>

    public static class LinkComponents
    {
        #region Dimension Constants

        #region Declaration Block

        /// <summary>
        /// Denotes the Coil Update Cycle
        /// </summary>
        public const int SRAM_FLUSH_INTERVAL = 10;

        /// <summary>
        /// Queuing Web License and certificate read from file once in day
        /// </summary>
        public const int WEB_LICENSE_AND_CERTIFICATE_INTERVAL = 86400; // Seconds in one day

        /// <summary>
        /// 24 × 60 × 60 = 86400, the same value as WEB_LICENSE_AND_CERTIFICATE_INTERVAL but
        /// declared on its own.
        /// </summary>
        public const int ONE_DAY_SECONDS = 86400; // Seconds in one day

        #endregion
        #endregion

        #region Private SW
        #region Declaration Block

        /// <summary>
        /// Show command passed to ShowWindow in EnableTaskBar to bring the task bar back to its
        /// normal shown state.
        /// </summary>
        private const Int32 SW_SHOWNORMAL = 1;
        /// <summary>
        /// Backing fields for the service properties below. The init methods fill them by
        /// reflection, and a field stays null when its load step is skipped or throws. That is why
        /// SuspendThreads null-checks each one before calling it.
        /// </summary>
        private static ICcbSelectionLayer ccbSelectionLayer;
        private static ICcbDataClient ccbDataClient;
        private static ISystemImageManager systemImageManager;
        private static ICobDataServer cobDataServer;
        private static ICobProcessImageAccessLayer cobProcessImageAccessLayer;
        private static IIODataServer ioDataServer;
        private static ICobDeviceSettingsAL cobDeviceSettingsAL;
        private static IEthernetSettingsAL ethernetSettingsAL;
        private static ILanguageSettingsAL languageSettingsAL;
        private static IBacklightSettingsAL backlightSettingsAL;
        /// <summary>
        /// Exposed read-only through WebServerAL. It is created only when WsmbsCacheService.exe is
        /// present and is stopped in SuspendThreads.
        /// </summary>
        private static IWsMbsAL webServerAL;
        /// <summary>
        /// Has no public property. It is created only when PCIAL.EXE is present and is stopped in
        /// SuspendThreads.
        /// </summary>
        private static IPcSwAL PCSWAL;

        private static IApplicationManager applicationForVisualization;

        /// <summary>
        /// Each loaded assembly is kept here after its init method resolves a type from it. Only
        /// those init methods read these fields.
        /// </summary>
        private static System.Reflection.Assembly asmCcbSelectionLayer = null;
        private static System.Reflection.Assembly asmCcbDataClient = null;
        private static System.Reflection.Assembly asmSystemImageMan = null;
        private static System.Reflection.Assembly asmCobDS = null;
        private static System.Reflection.Assembly asmCobPial = null;
        private static System.Reflection.Assembly asmIoDataServer = null;
        private static System.Reflection.Assembly asmCobDeviceSettingsAL = null;
        private static System.Reflection.Assembly asmWebServerAL = null;
        private static System.Reflection.Assembly asmPCSWAL = null;
        /// <summary>
        /// Handed out through ObjForLock so callers share one monitor object; nothing in this class
        /// locks on it itself.
        /// </summary>
        private static readonly object objForLock = new object();

        /// <summary>
        /// Created by InitializeCoreServices only while still null, and replaced unconditionally by
        /// LoadConfiguration.
        /// </summary>
        private static Configuration cobSWConfiguration;
        private static LinkColorTheme linkcolorTheme;
        private static IAlphaNumericKeyPad alphaNumericKeypad;

        /// <summary>
        /// Full path of LinkTheme.xml. LoadLinkColorTheme sets it before calling saveTheme, which
        /// writes to this path, so saveTheme depends on that order.
        /// </summary>
        private static string linkThemeXml = string.Empty;

        /// <summary>
        /// Represents PCIAL Process
        /// </summary>
        public static Process PCIALProcess = null;

        /// <summary>
        /// Represents Cache Process
        /// </summary>
        public static Process CacheProcess = null;

        /// <summary>
        /// Represents ModBus Process
        /// </summary>
        public static Process ModbusProcess = null;

        #endregion

        #region Public SW
        #region Properties


        /// <summary>
        /// This value is used to check whether to Change the "." to "," based on Languae or not
        /// even if we change the culture to fr-Fr or de-DE for display purpose the number
        /// still gets written to XML file with "." only which causes problem 
        /// </summary>
        public static string DECIMAL_FORMAT = ".";

        /// <summary>
        /// Backing field for ScreenNumberDisplay, off until set.
        /// </summary>
        private static bool screenNumberDisplay = false;

        /// <summary>
        /// Lock object for CCB log read and write.
        /// </summary>
        public static object lockObjectForCCBLogReadWrite = new object();

        /// <summary>
        /// Session warning flag.
        /// </summary>
        public static bool SessionWarning;

        /// <summary>
        /// Shared key bytes.
        /// </summary>
        public static List<byte> SharedKey;

        /// <summary>
        /// LogTesting
        /// </summary>
        public static List<DebugData> ListOfDebugData { get; set; }

        /// <summary>
        /// Represents the Flag for Screen Number Display
        /// </summary>
        public static bool ScreenNumberDisplay
        {
            get
            {
                return LinkComponents.screenNumberDisplay;
            }

            set
            {
                LinkComponents.screenNumberDisplay = value;
            }
        }
        /// <summary>
        /// Represents CcbSelectionLayer
        /// </summary>
        public static ICcbSelectionLayer CcbSelectionLayer
        {
            get
            {
                return ccbSelectionLayer;
            }
            set
            {
                ccbSelectionLayer = value;
            }
        }

        /// <summary>
        /// Represents CcbDataClient
        /// </summary>
        public static ICcbDataClient CcbDataClient
        {
            get
            {
                return ccbDataClient;
            }

            set
            {
                ccbDataClient = value;
            }
        }

        /// <summary>
        /// Represents SystemImageManager
        /// </summary>
        public static ISystemImageManager SystemImageManager
        {
            get
            {
                return systemImageManager;
            }
            set
            {
                systemImageManager = value;
            }
        }
        /// <summary>
        /// Represents CobDataServer
        /// </summary>
        public static ICobDataServer CobDataServer
        {
            get
            {
                return cobDataServer;
            }
            set
            {
                cobDataServer = value;
            }
        }
        /// <summary>
        /// Represents COBProcessImageAccessLayer
        /// </summary>
        public static ICobProcessImageAccessLayer CobProcessImageAccessLayer
        {
            get
            {
                return cobProcessImageAccessLayer;
            }
            set
            {
                cobProcessImageAccessLayer = value;
            }
        }
        /// <summary>
        /// Represents Cob IODataServer
        /// </summary>
        public static IIODataServer IoDataServer
        {
            get
            {
                return ioDataServer;
            }
            set
            {
                ioDataServer = value;
            }
        }
        /// <summary>
        /// Represents COBDeviceSettingsAL
        /// </summary>
        public static ICobDeviceSettingsAL CobDeviceSettingsAL
        {
            get
            {
                return cobDeviceSettingsAL;
            }
            set
            {
                cobDeviceSettingsAL = value;
            }
        }

        /// <summary>
        /// Created from CobDsal.dll in InitializeCoreServices together with CobDeviceSettingsAL, so
        /// it is null if that step or any earlier one failed.
        /// </summary>
        public static IEthernetSettingsAL EthernetSettingsAL
        {
            get
            {
                return ethernetSettingsAL;
            }
            set
            {
                ethernetSettingsAL = value;
            }
        }

        /// <summary>
        /// Comes from the same CobDsal.dll step as EthernetSettingsAL and is null under the same
        /// conditions.
        /// </summary>
        public static ILanguageSettingsAL LanguageSettingsAL
        {
            get
            {
                return languageSettingsAL;
            }
            set
            {
                languageSettingsAL = value;
            }
        }
        /// <summary>
        /// Created last of the four CobDsal.dll types, so any failure in the earlier CobDsal
        /// lookups leaves it null as well.
        /// </summary>
        public static IBacklightSettingsAL BacklightSettingsAL
        {
            get
            {
                return backlightSettingsAL;
            }
            set
            {
                backlightSettingsAL = value;
            }
        }

        /// <summary>
        /// Represents Application for QVGA Visualization
        /// </summary>
        public static IApplicationManager AV
        {
            // Only its null state matters in this class: when set, SuspendThreads turns thread
            // monitoring off before stopping anything.
            get
            {
                return applicationForVisualization;
            }

            set
            {
                applicationForVisualization = value;
            }
        }

        #endregion

        /// <summary>
        /// Instance for Configuration class.
        /// </summary>
        public static Configuration CobSWConfiguration
        {
            get
            {
                return cobSWConfiguration;
            }

            set
            {
                cobSWConfiguration = value;
            }
        }
        /// <summary>
        /// LinkColorTheme instance
        /// </summary>
        public static LinkColorTheme LinkcolorTheme
        {
            get { return linkcolorTheme; }
            set { linkcolorTheme = value; }
        }
        /// <summary>
        /// Reference to AlphaNumericKeyPad class object
        /// </summary>
        public static IAlphaNumericKeyPad AlphaNumericKeypad
        {
            get { return alphaNumericKeypad; }
            set { alphaNumericKeypad = value; }
        }

        /// <summary>
        /// Represent whether the Configuration files are corrupted when Cob Software starts.
        /// </summary>
        public static bool IsCobSettingsCorrupt = false;
        /// <summary>
        /// Represent whether the Configuration files are corrupted when HMI Software starts.
        /// </summary>
        public static bool IsHMISettingsCorrupt = false;
        /// <summary>
        ///This is an common event for synchronized writing to the file which Cob5 and HMI Share
        ///to write ,the File this should be initially true;
        /// </summary>
        public static ManualResetEvent evtConfigCorrupt = new ManualResetEvent(true);

        /// <summary>
        /// Denotes whether the system is initialized before or not.
        /// </summary>
        public static bool IsSystemInitialized = false;

        /// <summary>
        /// Denotes whether the session is Killed or not.
        /// </summary>
        public static bool IsSessionKilled = false;

        /// <summary>
        /// Denotes the SRAM Flush Counter
        /// </summary>
        public static int SRAMFlushCounter = 0;

        /// <summary>
        /// Denotes whether the System ID Validation is completed.
        /// By default the completion status should be true.
        /// </summary>
        public static bool IsSystemIDValidationComplete = true;

        /// <summary>
        /// Flag to determine whether the SRAM Card Read Fail Message is shown.
        /// </summary>
        private static bool isSRAMFail = false;

        /// <summary>
        /// Denotes SRAM Card Read Fail Status.
        /// </summary>
        public static bool IsSRAMFail
        {
            get
            {
                return isSRAMFail;
            }
            set
            {
                isSRAMFail = value;
            }
        }

        /// <summary>
        /// Denotes whether the Panel Reset Popup is Shown.
        /// </summary>
        private static bool isPanelResetPopupShown = false;

        /// <summary>
        /// Panel Reset POPUP Shown
        /// </summary>
        public static bool IsPanelResetPopupShown
        {
            get
            {
                return isPanelResetPopupShown;
            }
            set
            {
                isPanelResetPopupShown = value;
            }
        }

        /// <summary>
        /// Interaction starts in Drag mode until InteractionMode is changed.
        /// </summary>
        private static SystemInteraction interactionMode = SystemInteraction.Drag;

        /// <summary>
        /// Flag to Enter Drag Mode / Select Mode
        /// </summary>
        public static SystemInteraction InteractionMode
        {
            get
            {
                return interactionMode;
            }
            set
            {
                interactionMode = value;
            }
        }

        /// <summary>
        /// Denotes whether the CCB Communication is Restored or not.
        /// Initially this flag is made False to make COB process CCB Data write once communicaiton is recovered.
        /// </summary>
        public static bool IsCCBCommunicationRestored = false;
        /// <summary>
        /// Denotes whether the CCB Communication is break
        /// </summary>
        public static bool isCCBCommunicationBreak = false;

        /// <summary>
        /// If this value is true then the auto logout not skipped due to command operation
        /// This value will be set in WebServerAccess class
        /// </summary>
        public static bool IsForceAutoLogout = false;

        /// <summary>
        /// Time to wait till COB Process the CCB Log Requests before sending System Shutdown REQUEST to CCB.
        /// </summary>
        public static int CCBCOBCommunicationWaitTime = 5;

        /// <summary>
        /// Service User Name
        /// </summary>
        public static string SERVICE_USER_NAME = "HASERVICE";

        /// <summary>
        /// Manufacturer User Name
        /// </summary>
        public static string MANUFACTURE_USER_NAME = "HAMFG";

        #endregion

        #endregion

        #region Methods

        #region Declaration Block

        /// <summary>
        /// This method is used to Hide the TaskBar
        /// </summary>
        [DllImport("coredll.dll")]
        extern private static IntPtr FindWindow(string name, string val);

        /// <summary>
        /// This method is used to Hide and Unhide the TaskBar
        /// </summary>
        [DllImport("coredll.dll")]
        extern private static void EnableWindow(IntPtr TaskBar, bool enable);

        /// <summary>
        /// This method is used to Hide and Unhide the TaskBar
        /// </summary>
        [DllImport("coredll.dll")]
        extern private static void ShowWindow(IntPtr taskBarHWnd, Int32 nCmdShow);
        #endregion

        #region Public Methods

        /// <summary>
        /// Native call into InterfaceSDK.dll; a true result is what lets StartExternalInterfaces
        /// launch modbus.exe. If the call throws, for example because the DLL cannot be loaded,
        /// that method's outer handler catches it. This skips the exit-handler hookup but still
        /// marks the services as started.
        /// </summary>
        [DllImport("InterfaceSDK.dll", SetLastError = true)]
        public static extern bool BoardIdentificationGpioRead();

        /// <summary>
        /// This method is used to Initialize all the core services required.
        /// The services are Coredata Server, System Image Manager, LinkLogger etc.,
        /// </summary>
        public static void InitializeCoreServices()
        {
            // All steps run in sequence inside one try, so the first failure aborts every later
            // step and leaves those fields null. Typical failures are a missing DLL, a type name
            // that GetType cannot find (leaving CreateInstance with a null type), or a failing
            // Start. The exception is only logged.
            try
            {
                // An existing configuration is kept, so a caller that loaded one earlier keeps its
                // instance.
                if (cobSWConfiguration == null)
                {
                    cobSWConfiguration = new Configuration();
                }

                // UserInformations is replaced with a fresh instance on every call.
                UserInformations = new UserInformation();
                asmCcbSelectionLayer = System.Reflection.Assembly.LoadFrom("CcbSL.dll");
                Type objCCBSelectionLayerType = asmCcbSelectionLayer.GetType("Link.Cob.CcbSL.CcbSelectionLayer");
                ccbSelectionLayer = (ICcbSelectionLayer)Activator.CreateInstance(objCCBSelectionLayerType);
                // The selection layer is started before the data client begins listening, in this
                // fixed order.
                ccbSelectionLayer.Start();

                asmCcbDataClient = System.Reflection.Assembly.LoadFrom("CcbDC.dll");
                Type objCCBDataClientType = asmCcbDataClient.GetType("Link.Cob.CcbDC.CcbDataClient");

                ccbDataClient = (ICcbDataClient)Activator.CreateInstance(objCCBDataClientType);
                ccbDataClient.StartListening();

                asmCobPial = System.Reflection.Assembly.LoadFrom("CobPial.dll");
                Type objCOBPILType = asmCobPial.GetType("Link.Cob.CobPial.CobProcessImageAccessLayer");

                // The process image access layer is only instantiated here; nothing in this class
                // starts it.
                cobProcessImageAccessLayer = (ICobProcessImageAccessLayer)Activator.CreateInstance(objCOBPILType);

                // One assembly supplies four settings layers, and the Type variable is reused for
                // each lookup. The device settings layer created here is the one VerifyWebLicense
                // and VerifyWebCertificate call into.
                asmCobDeviceSettingsAL = System.Reflection.Assembly.LoadFrom("CobDsal.dll");
                Type cobDevSettingType = asmCobDeviceSettingsAL.GetType("Link.Cob.CobDsal.CobDeviceSettingsAL");
                cobDeviceSettingsAL = (ICobDeviceSettingsAL)Activator.CreateInstance(cobDevSettingType);

                cobDevSettingType = asmCobDeviceSettingsAL.GetType("Link.Cob.CobDsal.EthernetSettingsAL");
                ethernetSettingsAL = (IEthernetSettingsAL)Activator.CreateInstance(cobDevSettingType);

                cobDevSettingType = asmCobDeviceSettingsAL.GetType("Link.Cob.CobDsal.LanguageSettingsAL");
                languageSettingsAL = (ILanguageSettingsAL)Activator.CreateInstance(cobDevSettingType);

                cobDevSettingType = asmCobDeviceSettingsAL.GetType("Link.Cob.CobDsal.BacklightSettingsAL");
                backlightSettingsAL = (IBacklightSettingsAL)Activator.CreateInstance(cobDevSettingType);

                // The data server is created last, so a failure in any earlier step leaves
                // CobDataServer null. LicenseKeyData.verifyLicenseKey relies on this object for
                // the MAC address.
                asmCobDS = System.Reflection.Assembly.LoadFrom("CobDS.dll");
                Type coreDataServerType = asmCobDS.GetType("Link.Cob.CobDS.CobDataServer");
                cobDataServer = (ICobDataServer)Activator.CreateInstance(coreDataServerType);
            }
            catch (Exception excp)
            {
                LinkTraceLog.WriteLine("LinkComponents.InitializeCoreServices " + excp.Message + excp.StackTrace);
            }
        }

        /// <summary>
        /// This method will read the LinkTheme.xml file which holds all the colors.
        /// </summary>
        public static void LoadLinkColorTheme()
        {
            try
            {
                // A default theme is created first, so it remains in use whenever the file is
                // missing or does not match.
                linkcolorTheme = new LinkColorTheme();
                // The directory comes from the executing assembly's CodeBase URI converted to a
                // local path, then LinkTheme.xml is appended.
                linkThemeXml = string.Format("{0}\\{1}", Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), "LinkTheme.xml");
                if (!File.Exists(linkThemeXml))
                {
                    // When no file exists, the default theme just created is written out so later
                    // starts can read it back.
                    saveTheme();
                }
                else
                {
                    using (StreamReader sr = new StreamReader(linkThemeXml))
                    {
                        using (XmlTextReader xtr = new XmlTextReader(sr))
                        {
                            XmlSerializer xs = new XmlSerializer(typeof(LinkColorTheme));
                            // CanDeserialize checks the root element against LinkColorTheme. On a
                            // mismatch the default theme stays in place and the file is left
                            // unchanged.
                            if (xs.CanDeserialize(xtr))
                            {
                                linkcolorTheme = xs.Deserialize(xtr) as LinkColorTheme;
                            }
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                LinkTraceLog.WriteLine("LinkComponents.loadLinkColorTheme " + excp.Message + excp.StackTrace);
                // Any read or parse failure falls back to a fresh default theme, and the file is
                // not rewritten.
                linkcolorTheme = new LinkColorTheme();
                LinkTraceLog.WriteLine("LinkComponents : Default Theme Loaded");
            }
        }

        /// <summary>
        /// Serializes the current linkcolorTheme to linkThemeXml, overwriting any existing file.
        /// The serializer uses the object's runtime type. Write failures are only logged, and the
        /// in-memory theme stays in use.
        /// </summary>
        private static void saveTheme()
        {
            try
            {
                using (StreamWriter xtw = new StreamWriter(linkThemeXml))
                {
                    XmlSerializer xs = new XmlSerializer(linkcolorTheme.GetType());
                    xs.Serialize(xtw, linkcolorTheme);
                }
            }
            catch (Exception excp)
            {
                LinkTraceLog.WriteLine("LinkComponents.createAndSaveTheme " + excp.Message + excp.StackTrace);
            }
        }

        /// <summary>
        /// This method is used to Initialize all Inter SW communication channels viz., CCB,IO and WSMBS communication channels.
        /// </summary>
        public static void InitializeCommunicationServices()
        {
            // As in InitializeCoreServices, one failure skips every later step. If IoDS.dll cannot
            // load, neither the web server layer nor the PC access layer is created.
            try
            {
                asmIoDataServer = System.Reflection.Assembly.LoadFrom("IoDS.dll");
                Type coreIODataServerType = asmIoDataServer.GetType("Link.Cob.NonSafe.IoDS.IODataServer");
                ioDataServer = (IIODataServer)Activator.CreateInstance(coreIODataServerType);
                // The IO data server listens from here on, and SuspendThreads later stops it.
                // LicenseKeyData sends its GUID requests through this object.
                ioDataServer.StartListening();

                //WSMBSAL service 
                if (File.Exists(string.Format("{0}\\WsmbsCacheService.exe", Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName))))
                {
                    // The web server access layer is created only when WsmbsCacheService.exe sits
                    // in the executing assembly's directory. StartExternalInterfaces uses the same
                    // check before launching that executable.
                    LinkTraceLog.WriteLine("LinkComponents : Starting WSMBSAL");
                    asmWebServerAL = System.Reflection.Assembly.LoadFrom("WSMBSAL.dll");
                    Type webServerAccess = asmWebServerAL.GetType("Link.Cob.WSMBSAL.WebServerAccess");
                    webServerAL = (IWsMbsAL)Activator.CreateInstance(webServerAccess);
                    webServerAL.StartListening();
                }

                if (File.Exists(string.Format("{0}\\PCIAL.EXE", Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName))))
                {
                    // The PC access layer likewise depends on PCIAL.EXE being present beside the
                    // assembly.
                    LinkTraceLog.WriteLine("LinkComponents : Starting PCSWAL");
                    asmPCSWAL = System.Reflection.Assembly.LoadFrom("PCSWAL.dll");
                    Type PCSWAccess = asmPCSWAL.GetType("Link.Cob.PCSWAL.PcSwAccess");

                    PCSWAL = (IPcSwAL)Activator.CreateInstance(PCSWAccess);
                    PCSWAL.StartListening();
                }
            }
            catch (Exception excep)
            {
                LinkTraceLog.WriteLine("LinkComponents.InitializeCommunicationServices " + excep.Message + excep.StackTrace);
            }
        }

        /// <summary>
        /// Registered on AppDomain ProcessExit by StartExternalInterfaces. It kills each helper
        /// process whose reference is set and which is still running. HasExited is checked first
        /// because calling Kill on an exited process throws.
        /// </summary>
        private static void LinkComponents_Exited(object sender, EventArgs e)
        {
            if (null != CacheProcess && !CacheProcess.HasExited)
            {
                CacheProcess.Kill();
            }

            if (null != PCIALProcess && !PCIALProcess.HasExited)
            {
                PCIALProcess.Kill();
            }

            if (null != ModbusProcess && !ModbusProcess.HasExited)
            {
                ModbusProcess.Kill();
            }
        }

        /// <summary>
        /// This method is used to Initialize all Image Polling for all Images and Object Containers
        /// </summary>
        public static void InitializeImagePolling()
        {
            try
            {
                // Loads the system image manager from ADL.dll and starts its poll. On failure
                // SystemImageManager stays null, and SuspendThreads then skips StopSystemPoll.
                asmSystemImageMan = System.Reflection.Assembly.LoadFrom("ADL.dll");
                Type systemImageManType = asmSystemImageMan.GetType("Link.Cob.ADL.SystemImageManager");
                systemImageManager = (ISystemImageManager)Activator.CreateInstance(systemImageManType);
                systemImageManager.StartSystemPoll();
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine("LinkComponents.InitializeImagePolling" + ex.Message + ex.StackTrace);
            }
        }

        #endregion
        /// <summary>
        /// Represents the User Information.
        /// </summary>
        public static UserInformation UserInformations
        {
            get;
            set;
        }



        /// <summary>
        /// This method is used to load the Configuration File
        /// </summary>
        public static void LoadConfiguration()
        {
            // Unlike InitializeCoreServices, this always creates a new configuration and drops any
            // existing instance.
            cobSWConfiguration = new Configuration();
        }
        /// <summary>
        /// Each service is null-checked, so this works after a partial start. The whole sequence
        /// sits in one try, though, so an exception at any step skips all later ones, including
        /// EnableTaskBar. Fields are not cleared, so the stopped service objects stay referenced
        /// afterwards.
        /// </summary>
        public static void SuspendThreads()
        {
            try
            {
                if (AV != null)
                {
                    // Thread monitoring is flagged off before any service is stopped, and only
                    // when a visualization application has been set.
                    ThreadUtility.IsSkipThreadMonitoring = true;
                }

                if (SystemImageManager != null)
                {
                    SystemImageManager.StopSystemPoll();
                }

                if (IoDataServer != null)
                {
                    IoDataServer.StoplListening();
                }

                if (CcbDataClient != null)
                {
                    CcbDataClient.StoplListening();
                }

                if (CcbSelectionLayer != null)
                {
                    CcbSelectionLayer.Stop();
                }

                //Kill All External Processes that is running after Logout.
                if (null != PCIALProcess && !PCIALProcess.HasExited)
                {
                    LinkTraceLog.WriteLine("Calling PCIALProcess.Kill()");
                    PCIALProcess.Kill();
                    LinkTraceLog.WriteLine("PCIALProcess.Kill() Success");
                }

                if (null != CacheProcess && !CacheProcess.HasExited)
                {
                    LinkTraceLog.WriteLine("Calling CacheProcess.Kill()");
                    CacheProcess.Kill();
                    LinkTraceLog.WriteLine("CacheProcess.Kill() Success");
                }

                if (null != ModbusProcess && !ModbusProcess.HasExited)
                {
                    LinkTraceLog.WriteLine("Calling ModbusProcess.Kill()");
                    ModbusProcess.Kill();
                    LinkTraceLog.WriteLine("ModbusProcess.Kill() Success");
                }

                if (null != PCSWAL)
                {
                    LinkTraceLog.WriteLine("Calling PCSWAL.StoplListening()");
                    PCSWAL.StoplListening();
                    LinkTraceLog.WriteLine("PCSWAL.StoplListening() Success");
                }

                if (null != webServerAL)
                {
                    LinkTraceLog.WriteLine("Calling webServerAL.StoplListening()");
                    webServerAL.StoplListening();
                    LinkTraceLog.WriteLine("webServerAL.StoplListening() Success");
                }

                // Thread cleanup runs only after every service above has been told to stop and the
                // helper processes are killed.
                ThreadUtility.CloseAll();

                // Restoring the task bar is the last step, reached only if nothing above threw.
                EnableTaskBar();
            }
            catch (Exception exception)
            {
                LinkTraceLog.WriteLine(exception.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// This method initializes the SD Card full event.
        /// </summary>
        public static void InitializeSdCardEvent()
        {
            // Each call builds a new alarm record and replaces the previous one. Its time stamp is
            // the local time in ticks at the moment of this call. It is created already marked as
            // acknowledged.
            SdCardFullEvent = new CurrentAlarmData();
            SdCardFullEvent.Alarmid = 5104;
            SdCardFullEvent.DateTime = DateTime.Now.Ticks;
            SdCardFullEvent.AcknowledgeValue = true;
            SdCardFullEvent.AlarmValue = AlarmType.SdCardFullEvent;
            SdCardFullEvent.ObjectType = (byte)AnviseSchmObjectTypes.SCHM_Object_SD_Card;
        }

        /// <summary>
        /// SD Card Full Event.
        /// </summary>
        public static CurrentAlarmData SdCardFullEvent
        {
            get;
            set;
        }

        /// <summary>
        /// If this value is true then the auto logout is not executed
        /// while displaying auxillary screen (AlarmScreen/ConstdownScreen)
        /// </summary>
        public static bool IsAutoLogoutSkip
        {
            get;
            set;
        }

        /// <summary>
        /// Represents whether the HMI screen needs to close or not. This is used to aggregate all tasks during HMI Closing.
        /// </summary>
        public static bool IsLocalHMIClosing
        {
            get;
            set;
        }

        /// <summary>
        /// If this value is true, then all threads using this variable will stop
        /// </summary>
        public static bool IsExternalServicesStarted
        {
            get;
            set;
        }

        public static DateTime SystemTurnOn { get; set; }

        /// <summary>
        /// IsDeleteConfigCommandRunning Value is used auto logout due to timeout
        /// </summary>
        public static bool IsDeleteConfigCommandRunning
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only view of the web server access layer; null unless
        /// InitializeCommunicationServices found WsmbsCacheService.exe.
        /// </summary>
        public static IWsMbsAL WebServerAL { get { return webServerAL; } }


        /// <summary>
        /// Represents the duration of the TCP port enabled
        /// </summary>
        public static ushort TCPPortEnabledDuration
        {
            get;
            set;
        }

        /// <summary>
        /// Represents the duration of tcp port enabled has elapsed.
        /// </summary>
        public static ushort TCPPortElaspedDuration
        {
            get;
            set;
        }

        public static DateTime AnscCommandTimeStamp { get; set; }
        public static bool AnscSessionOpen { get; set; }
        public static int SessionId { get; set; }

        /// <summary>
        /// Starts the Cache and Modbus Applications.
        /// </summary>
        public static void StartExternalInterfaces()
        {
            try
            {
                // WsmbsCacheService.exe is looked up in the executing assembly's directory, and
                // the same path string is rebuilt for the message and the start info.
                if (File.Exists(string.Format("{0}\\WsmbsCacheService.exe", Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName))))
                {
                    Console.WriteLine(string.Format ("{0} Found",string.Format("{0}\\WsmbsCacheService.exe", Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName))));

                    ProcessStartInfo appCache = new ProcessStartInfo();
                    appCache.UseShellExecute = true;
                    appCache.FileName = string.Format("{0}\\WsmbsCacheService.exe", Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName));

                    try
                    {
                        // The license and certificate are refreshed before the cache service
                        // starts. Both methods catch their own errors, so mainly a Process.Start
                        // failure reaches the catch below, which records web server version
                        // 0.0.0.0.
                        VerifyWebLicense();
                        VerifyWebCertificate();
                        CacheProcess = System.Diagnostics.Process.Start(appCache);
                    }
                    catch(Exception e)
                    {
                        Console.WriteLine(e.Message);
                        cobSWConfiguration.SetWebServerVersion("0.0.0.0");
                    }
                }
                else
                {
                    // A missing cache executable is recorded the same way as a failed start: web
                    // server version 0.0.0.0.
                    cobSWConfiguration.SetWebServerVersion("0.0.0.0");
                }

                // Modbus is considered only when the board GPIO read returns true. When it returns
                // false, the modbus version is left untouched, unlike the missing-file and
                // failed-start cases below, which set it to 0.0.0.0.
                if (BoardIdentificationGpioRead())
                {
                    if (File.Exists(string.Format("{0}\\modbus.exe", Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName))))
                    {
                        Console.WriteLine(string.Format("{0} Found", string.Format("{0}\\modbus.exe", Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName))));

                        ProcessStartInfo appModbus = new ProcessStartInfo();
                        appModbus.UseShellExecute = true;
                        appModbus.FileName = string.Format("{0}\\modbus.exe", Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName));

                        try
                        {
                            ModbusProcess = System.Diagnostics.Process.Start(appModbus);
                        }
                        catch(Exception e)
                        {
                            Console.WriteLine(e.Message);
                            cobSWConfiguration.SetModbusVersion("0.0.0.0");
                        }
                    }
                    else
                    {
                        cobSWConfiguration.SetModbusVersion("0.0.0.0");
                    }
                }



                // The exit handler is attached only when at least one helper process reference
                // exists. It runs when this process exits, so the helpers do not outlive it.
                if (CacheProcess != null || PCIALProcess != null || ModbusProcess != null)
                {
                    // Every call of this method adds another handler. Each one repeats the same
                    // kills, and the HasExited checks skip processes already gone.
                    AppDomain.CurrentDomain.ProcessExit += new EventHandler(LinkComponents_Exited);
                }
            }
            catch (Exception excp)
            {
                LinkTraceLog.WriteLine("LinkComponents.StartExternalInterfaces " + excp.Message + excp.StackTrace);
            }
            finally
            {
                // Set in finally, so it becomes true even when a start failed or the method threw.
                IsExternalServicesStarted = true;
            }
        }

        /// <summary>
        /// EventCounter
        /// </summary>
        public static byte EventCounter
        {
            // These counters are bytes, so each holds 0 to 255.
            get;
            set;
        }

        /// <summary>
        /// InputCounter
        /// </summary>
        public static byte InputCounter
        {
            get;
            set;
        }
        /// <summary>
        /// InputValueCounter
        /// </summary>
        public static byte InputValueCounter
        {
            get;
            set;
        }
        /// <summary>
        /// OutputCounter
        /// </summary>
        public static byte OutputCounter
        {
            get;
            set;
        }

        /// <summary>
        /// Represents the ObjForLock instance.
        /// </summary>
        public static object ObjForLock
        {
            // Always returns the same readonly instance, so every caller locks on one shared
            // object.
            get { return objForLock; }
        }

        /// <summary>
        /// Represents SystemID
        /// </summary>
        public static string SystemID
        {
            get;
            set;
        }

        /// <summary>
        /// Timeout for WebLicenseExpiry
        /// </summary>
        public static int WebLicenseExpiryCounter = 0;

        /// <summary>
        /// Timeout for WebCertificateExpiry
        /// </summary>
        public static int WebCertificateExpiryCounter = 0;

        /// <summary>
        /// Web Certificate
        /// </summary>
        public static Certificate WebCertificate = new Certificate();

        /// <summary>
        /// Web License
        /// </summary>
        public static License WebLicense = new License();

        /// <summary>
        /// Enable the task bar
        /// </summary>
        public static void EnableTaskBar()
        {
            // Looks up the window of class HHTaskBar through coredll, the Windows CE system
            // library. If no such window exists, nothing changes. Input is enabled before the
            // window is shown.
            try
            {
                IntPtr hWndTaskBar = FindWindow("HHTaskBar", null);
                if (hWndTaskBar != System.IntPtr.Zero)
                {
                    EnableWindow(hWndTaskBar, true);
                    ShowWindow(hWndTaskBar, SW_SHOWNORMAL);
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace);
            }

        }

        /// <summary>
        /// log any message turing testing
        /// </summary>
        /// <param name="msg"></param>
        public static void Log(string msg)
        {
            // AutoFlush is a process-wide Trace setting, so switching it on here affects all later
            // Trace output, not just this message.
            Trace.AutoFlush = true;
            LinkTraceLog.WriteLine(DateTime.Now.ToString() + "-->" + msg);
        }

        public static void VerifyWebLicense()
        {
            try
            {
                // Resetting the expiry counter first means it reads 0 even when the reload below
                // throws.
                WebLicenseExpiryCounter = 0;
                // WebLicense is replaced by the license stored in the configuration.
                // verifyLicenseKey calls this method after committing, so a newly written license
                // takes effect here.
                WebLicense = CobSWConfiguration.GetWebLicense();
                CobDeviceSettingsAL.SetWebDefaultPath();
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace);
            }
        }

        public static void VerifyWebCertificate()
        {
            try
            {
                // Same pattern for the certificate, but the device settings layer reads it;
                // WebCertificate itself is not assigned in this method.
                WebCertificateExpiryCounter = 0;
                CobDeviceSettingsAL.ReadWebCertificate();
                CobDeviceSettingsAL.SetWebDefaultPath();
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace);
            }
        }
    }

    /// <summary>
    /// Checks a license key against this unit's stored GUID and MAC address and writes the
    /// resulting license into the configuration. GUID requests go to the IO data server, and the
    /// calling thread blocks until OnOperationComplete delivers the reply.
    /// </summary>
    public class LicenseKeyData : IExternalCommunication, IDisposable
    {
        /// <summary>
        /// Auto-reset event, initially unset. Each WaitOne in readGUID or PerformGUIDOperation
        /// blocks until UpdateDataOnCmdComplete calls Set, and the event resets itself after
        /// releasing one waiter. Because guid and guidResult are shared fields, one request at a
        /// time per instance is expected.
        /// </summary>
        AutoResetEvent guidOperation = new AutoResetEvent(false);
        /// <summary>
        /// Request id shared by both request methods. Because the reset happens on reaching 255,
        /// ids cycle through 0 to 254.
        /// </summary>
        byte requestID = byte.MinValue;
        IoDSErrors guidResult = IoDSErrors.OPERATION_SUCCESS;
        /// <summary>
        /// Holds the GUID from the last successful read; it is replaced only when a reply reports
        /// success.
        /// </summary>
        List<byte> guid = new List<byte>();
        List<byte> keyBytes = new List<byte>();

        LicenseKeyDetails keyDetails;
        /// <summary>
        /// The only key length validateLicenseKey treats as acceptable.
        /// </summary>
        public readonly int LICENSE_KEY_LENGTH = 32;

        #region IExternalCommunication Members

        /// <summary>
        /// The IO data server calls this back because each request sets this instance as
        /// IExtCommunicationSource.
        /// </summary>
        public void OnOperationComplete(object sender, IDataProvider iResult)
        {
            UpdateDataOnCmdComplete(iResult);
        }

        #endregion

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Reads the GUID, decrypts the key with it, decodes the result and compares its MAC with
        /// the device's. It then checks the activation deadline and stores a license by type. The
        /// result stays IncorrentLicenseKey when the GUID read fails or the type is unknown.
        /// VerifyWebLicense runs on every path before returning.
        /// </summary>
        public LicenseKeyResult verifyLicenseKey(string key)
        {
            LicenseKeyResult result = LicenseKeyResult.IncorrentLicenseKey; //initial value

            if (readGUID(GUIDOperations.READ))
            {
                // The GUID bytes are turned into ASCII text and passed, together with the bytes
                // parsed from key, to the decryption helper. The decrypted bytes then go to
                // fillLicenseKeyDetails.
                keyBytes = new List<byte>(CredentialsEncryptionUtility.DecrptFromBytes(Encoding.ASCII.GetString(guid.ToArray(), 0, guid.Count), GeneralUtility.StringToByteArray(key)));
                fillLicenseKeyDetails(keyBytes);
                // keyDetails is assigned at the top of fillLicenseKeyDetails, so it is not null
                // here even when decoding threw partway. Fields not reached keep their defaults.
                if (keyDetails != null)
                {
                    // The MAC comes from CobDataServer, which InitializeCoreServices must have
                    // created. This method catches nothing, so an exception here reaches the
                    // caller.
                    List<byte> MacID = LinkComponents.CobDataServer.GetMacID().ToList<byte>();
                    // The first six decrypted bytes must equal the device MAC address byte for
                    // byte and in the same order.
                    if (MacID.SequenceEqual(keyDetails.MACID))
                    {
                        // The key stays valid through the whole deadline day. If Today equals
                        // DateActivatedBefore the check passes, and one day later the result is
                        // ExpiredMaxActivationDate.
                        if (DateTime.Today > keyDetails.DateActivatedBefore)
                        {
                            result = LicenseKeyResult.ExpiredMaxActivationDate;
                        }
                        else
                        {
                            // The license runs from today. Quarterly adds three calendar months,
                            // with AddMonths clamping to the last day of a shorter month. Annual
                            // adds one year, and lifetime uses DateTime.MaxValue.
                            DateTime validTo = DateTime.Today;
                            License lic = new License();
                            lic.ValidFrom = validTo;
                            switch (keyDetails.LicenseType)
                            {
                                case LicenseType.Quaterly:
                                    validTo = validTo.AddMonths(3);
                                    lic.ValidTo = validTo;
                                    LinkComponents.CobSWConfiguration.SetWebLicense(lic);
                                    result = LicenseKeyResult.CorrectQuaterlyLicense;
                                    break;
                                case LicenseType.Annual:
                                    validTo = validTo.AddYears(1);
                                    lic.ValidTo = validTo;
                                    LinkComponents.CobSWConfiguration.SetWebLicense(lic);
                                    result = LicenseKeyResult.CorrectAnnualLicense;
                                    break;
                                case LicenseType.Lifetime:
                                    validTo = DateTime.MaxValue;
                                    lic.ValidTo = validTo;
                                    LinkComponents.CobSWConfiguration.SetWebLicense(lic);
                                    result = LicenseKeyResult.CorrectLifetimeLicense;
                                    break;
                                // For an unknown type, no license is stored and the result stays
                                // IncorrentLicenseKey, but CommitChanges below still runs.
                                default:
                                    break;
                            }
                            // Reached for every key whose MAC matches and whose deadline has not
                            // passed.
                            LinkComponents.CobSWConfiguration.CommitChanges();
                        }
                    }
                    else
                    {
                        result = LicenseKeyResult.NotForThisUnit;
                    }
                }
            }

            LinkComponents.VerifyWebLicense();
            return result;
        }

        /// <summary>
        /// Decodes the key bytes as follows: 0–5 are the MAC, 6 the day, 7 the month, 8–9 the year
        /// as Int16, and 15 the license type; bytes 10–14 are not read. A short array or an
        /// impossible day or month throws and is only logged.
        /// </summary>
        private void fillLicenseKeyDetails(List<byte> keyBytes)
        {
            keyDetails = new LicenseKeyDetails();
            try
            {
                keyDetails.MACID = keyBytes.Take(6).ToList<byte>();
                // BitConverter uses the machine's byte order; on a little-endian platform byte 8
                // is the low byte and byte 9 the high byte.
                int year = BitConverter.ToInt16(keyBytes.ToArray(), 8);
                int month = keyBytes[7];
                int day = keyBytes[6];
                keyDetails.DateActivatedBefore = new DateTime(year, month, day);
                // A plain cast: a byte with no matching LicenseType member falls through to the
                // default branch in verifyLicenseKey.
                keyDetails.LicenseType = (LicenseType)keyBytes[15];
            }
            catch (Exception excp)
            {
                LinkTraceLog.WriteLine("LicenseKeyData.fillLicenseKeyDetails " + excp.Message + excp.StackTrace);
            }
        }

        /// <summary>
        /// Returns true only when the reply's Response is OPERATION_SUCCESS, in which case guid
        /// holds the returned GUID.
        /// </summary>
        public bool readGUID(GUIDOperations operations)
        {
            bool result = false;
            IDataProvider dataProvider = new DataProvider();
            dataProvider["GUID_OPERATION"] = operations;

            IoDSRequestMessage guidRequest = new IoDSRequestMessage();
            guidRequest.IExtCommunicationSource = this;
            guidRequest.Destination = DestinationTypes.DT_IODS;
            guidRequest.IoDSMessageType = IoDSMessageTypes.GUID_REQUEST;
            guidRequest.RequestData = dataProvider;
            guidRequest.RequestID = requestID;
            guidRequest.TimingExpectation = 1500;
            // For example, 254 increments to 255, which resets to 0, so 255 is never sent.
            requestID++;
            if (requestID == byte.MaxValue)
            {
                requestID = byte.MinValue;
            }

            // Preset to a failure code before sending. If the reply cannot be read and
            // UpdateDataOnCmdComplete only sets the event, the waiting call still reports failure
            // instead of a leftover success.
            guidResult = IoDSErrors.GUID_FLASH_FAILED;
            LinkComponents.IoDataServer.AddIoDSRequestMsg(guidRequest);
            LinkTraceLog.WriteLine("After IODS request add----------");
            // Waits with no timeout and returns only after UpdateDataOnCmdComplete sets the event.
            guidOperation.WaitOne();

            result = guidResult == IoDSErrors.OPERATION_SUCCESS;

            return result;
        }

        /// <summary>
        /// Both the normal path and the exception path set the event, so a waiting request is
        /// released whenever this callback runs.
        /// </summary>
        public void UpdateDataOnCmdComplete(IDataProvider iResult)
        {
            try
            {
                guidResult = (IoDSErrors)iResult["Response"];
                // guid changes only on success, so a failed read leaves the previous GUID in
                // place.
                if (guidResult == IoDSErrors.OPERATION_SUCCESS)
                {
                    guid = (List<byte>)iResult["GUID"];
                }
                guidOperation.Set();

            }
            catch (Exception excp)
            {
                guidOperation.Set();
                LinkTraceLog.WriteLine(DateTime.Now.ToString("MMM/dd/yyyy hh:mm:ss.fff") + "LicenseKeyData.UpdateDataOnCmdComplete " + excp.Message + excp.StackTrace);
            }
        }

        /// <summary>
        /// Sends a WRITE request whose GUID list has capacity 16 but no elements. It counts as
        /// success only when the reply is WARMSTART_OPERATION_SUCCESS, a different code from the
        /// one readGUID accepts.
        /// </summary>
        public bool PerformGUIDOperation()
        {
            List<byte> GUID = new List<byte>(16);
            bool result = false;
            IDataProvider dataProvider = new DataProvider();
            dataProvider["GUID"] = GUID;
            dataProvider["GUID_OPERATION"] = GUIDOperations.WRITE;

            IoDSRequestMessage guidRequest = new IoDSRequestMessage();
            guidRequest.IExtCommunicationSource = this;
            guidRequest.Destination = DestinationTypes.DT_IODS;
            guidRequest.IoDSMessageType = IoDSMessageTypes.GUID_REQUEST;
            guidRequest.RequestData = dataProvider;
            guidRequest.RequestID = requestID;
            guidRequest.TimingExpectation = 1500;
            requestID++;
            if (requestID == byte.MaxValue)
            {
                requestID = byte.MinValue;
            }

            guidResult = IoDSErrors.GUID_FLASH_FAILED;
            LinkComponents.IoDataServer.AddIoDSRequestMsg(guidRequest);
            LinkTraceLog.WriteLine("After IODS request add----------");
            // Blocks the same way readGUID does until the callback sets the event.
            guidOperation.WaitOne();

            result = guidResult == IoDSErrors.WARMSTART_OPERATION_SUCCESS;

            return result;
        }

        /// <summary>
        /// Returns true when the key is null, empty or not exactly 32 characters long, and false
        /// only for a 32-character string. Only the length is checked, not the content.
        /// </summary>
        public bool validateLicenseKey(string key)
        {
            return string.IsNullOrEmpty(key) || key.Length != LICENSE_KEY_LENGTH;
        }
    }
}
