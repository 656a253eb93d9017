/*
 * Loads two XML settings files into ADO.NET DataSets and exposes their values through typed
 * getters, setters and properties. LocalHmiConfiguration.xml sits next to the executing assembly
 * and CobSettings.xml is on NandFlash. Almost every accessor reads or writes the first row of a
 * named table, so each section is kept as a single data row. Setters only change the in-memory
 * tables, and CommitChanges writes them back to disk, but only for a file that loaded in the
 * constructor. updateCOBSettings works on the COB file directly through XmlDocument, copying in
 * any elements found in an embedded resource copy but absent from the file.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Resources;
using System.Xml;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// One instance holds both files' tables for its whole life. They are read only once, in the
    /// constructor, so edits made to the files on disk afterwards are not seen here.
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// Absolute device path shared by the constructor, CommitChanges and the node-merging
        /// methods, so all of them read and write the same COB settings file.
        /// </summary>
        private static string strCobConfigurationFileName = @"\NandFlash\CobSettings.xml";
        
        /// <summary>
        /// These two documents are built and used only while updateCOBSettings runs, and that
        /// method sets them back to null before it returns.
        /// </summary>
        private XmlDocument cobSettingNandflash;
        private XmlDocument cobSettingResource;

        /// <summary>
        /// compareLower sets this to true when it appends a node, and updateCOBSettings returns it.
        /// </summary>
        private bool CobSettingsFileUpdated { get; set; }

        public Configuration()
        {
            // Assembly.CodeBase is a URI string, so it goes through Uri.LocalPath to become a file
            // path, and then only its directory is kept.
            currentDirectory = System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);
            configXml = String.Format("{0}\\{1}", currentDirectory, "LocalHmiConfiguration.xml");
            try
            {
                // ReadXml with no schema infers tables and columns from the element layout, so
                // table and column names used by the getters must match element names in the file.
                configurationTables.ReadXml(configXml);
            }
            catch
            { 
                // Any read failure, such as a missing file or malformed XML, raises the global
                // corrupt flag for the rest of the application and blocks the write-back of this
                // file in CommitChanges. The COB file is still attempted next.
                LinkComponents.IsHMISettingsCorrupt=true;
                hmiSettingsNotLoaded = true;
            }

            try
            {
                CobConfigurationTables.ReadXml(strCobConfigurationFileName);
            }
            catch
            {
                LinkComponents.IsCobSettingsCorrupt = true;
                cobSettingsNotLoaded = true;
            }
        }

        /// <summary>
        /// Field initializers run before the constructor body, so both DataSets already exist when
        /// ReadXml is called on them.
        /// </summary>
        private DataSet configurationTables = new DataSet();
        private string currentDirectory = string.Empty;
        private string configXml = string.Empty;

        //cob settings
        private DataSet CobConfigurationTables = new DataSet();

        // A file that failed to load is never written back, so its empty or partial tables
        // cannot replace the settings stored in it.
        private bool hmiSettingsNotLoaded;
        private bool cobSettingsNotLoaded;

        /// <summary>
        /// Each file is handled in its own try block, so a failure writing the HMI file is logged
        /// and the COB file is still written.
        /// </summary>
        public void CommitChanges()
        {
            try
            {
                // AcceptChanges runs even when the write is skipped, so pending edits to a file
                // that did not load are marked accepted but stay only in memory.
                configurationTables.AcceptChanges();
                if (!hmiSettingsNotLoaded)
                    configurationTables.WriteXml(configXml);
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.Message + ex.StackTrace);
            }

            try
            {
                CobConfigurationTables.AcceptChanges();
                if (!cobSettingsNotLoaded)
                    CobConfigurationTables.WriteXml(strCobConfigurationFileName);
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Any failure here, such as a missing table, an empty table, a missing column or text that
        /// is not a number, is logged and the default is returned instead of throwing.
        /// </summary>
        public int GetWINCEUpdateTimeInterval()
        {
            int iWINCEUpdateTimeInterval = 48;

            try
            {
                iWINCEUpdateTimeInterval = int.Parse(configurationTables.Tables["General"].Rows[0]["WINCEUpdateTimerInterval"].ToString());
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.Message + ex.StackTrace);                
            }

            return iWINCEUpdateTimeInterval;
        }

        /// <summary>
        /// Unlike GetWINCEUpdateTimeInterval, this getter and the ones below have no try block. A
        /// missing table gives a null reference, an empty table throws on Rows[0], and text that
        /// cannot be parsed throws a format error to the caller.
        /// </summary>
        public uint GetBacklightDuration()
        {
            return uint.Parse(CobConfigurationTables.Tables["General"].Rows[0]["BacklightDuration"].ToString());
        }

        public int GetAutoLogoutDuration()
        {
            return int.Parse(configurationTables.Tables["General"].Rows[0]["AutoLogoutDuration"].ToString());
        }

        /// <summary>
        /// Convert.ToBoolean on a string accepts "True" or "False" in any letter case and throws
        /// for any other text.
        /// </summary>
        public bool GetLoggingStatus()
        {
            return Convert.ToBoolean(configurationTables.Tables["General"].Rows[0]["EnableLogging"].ToString());
        }

        public bool GetCCBLoggingStatus()
        {
            return Convert.ToBoolean(configurationTables.Tables["General"].Rows[0]["EnableCCBLogging"].ToString());
        }

        public bool GetManufacturingModeStatus()
        {
            return Convert.ToBoolean(configurationTables.Tables["Mode"].Rows[0]["ManufacturingMode"].ToString());
        }

        public bool GetManufacturingManualTestModeStatus()
        {
            return Convert.ToBoolean(configurationTables.Tables["Mode"].Rows[0]["Manual"].ToString());
        }

        public bool GetScreenNumberDisplay()
        {
            return Convert.ToBoolean(configurationTables.Tables["General"].Rows[0]["ScreenNumberDisplay"].ToString());
        }

        public bool GetFlushSRAMStatus()
        {
            return Convert.ToBoolean(CobConfigurationTables.Tables["General"].Rows[0]["FlushSRAM"].ToString());
        }

        /// <summary>
        /// Printer address stored as plain text; the getter returns it unchanged.
        /// </summary>
        public string PrinterIPAddress
        {
            get
            {
                return CobConfigurationTables.Tables["Printer"].Rows[0]["IPAddress"].ToString();
            }
            set
            {
                // Writing the same value again does nothing. This avoids a disk write when the
                // value has not changed.
                if (!CobConfigurationTables.Tables["Printer"].Rows[0]["IPAddress"].ToString().Equals(value))
                {
                    CobConfigurationTables.Tables["Printer"].Rows[0]["IPAddress"] = value;
                    // Persists through the instance held in LinkComponents.CobSWConfiguration
                    // rather than through this. It is the only property setter in this class that
                    // writes to disk by itself.
                    LinkComponents.CobSWConfiguration.CommitChanges();
                }
            }
        }

        /// <summary>
        /// The setter stores "True" or "False" from bool.ToString, and bool.Parse reads either back
        /// regardless of letter case. The value stays in memory until CommitChanges.
        /// </summary>
        public bool IsOSUpdatePerformed
        {
            get
            {
                return bool.Parse(CobConfigurationTables.Tables["General"].Rows[0]["OSUpdate"].ToString());
            }
            set
            {
                CobConfigurationTables.Tables["General"].Rows[0]["OSUpdate"] = value.ToString();
            }
        }

        /// <summary>
        /// Retrieves Service Contact details.
        /// </summary>
        /// <returns>Returns IDataprovider object , which contains the service contact details</returns>
        public IDataProvider GetSeriveInfo()
        {
            // Columns are read by position 0 through 11, not by name, so the order of child
            // elements under ServiceContact in the file decides which key gets which value.
            IDataProvider serviceInfo = new DataProvider();

            serviceInfo["SYSTEM_PURPOSE_TEXT"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][0].ToString();
            serviceInfo["SERVICE_ENGG"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][1].ToString();
            serviceInfo["SE_CONTACT"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][2].ToString();
            serviceInfo["SERVICE_CENTER"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][3].ToString();
            serviceInfo["SC_CONTACT"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][4].ToString();
            serviceInfo["CONFIG_VERSION"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][5].ToString();
            serviceInfo["LAST_CONFIG_DATE"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][6].ToString();
            serviceInfo["CONFIG_COUNTER"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][7].ToString();
            serviceInfo["LAST_USER"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][8].ToString();
            serviceInfo["CUST_NAME"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][9].ToString();
            serviceInfo["CUST_SITE"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][10].ToString();
            serviceInfo["HW_VERSION"] = CobConfigurationTables.Tables["ServiceContact"].Rows[0][11].ToString();

            return serviceInfo;
        }

        public string SystemPurposeText
        {
            get
            {
                return CobConfigurationTables.Tables["ServiceContact"].Rows[0][0].ToString();
            }
            // Writes column 0 only in memory. SetServiceInfo never touches this column, so this
            // setter is the only way to change it here.
            set
            {
                CobConfigurationTables.Tables["ServiceContact"].Rows[0][0] = value;
            }
        }

        /// <summary>
        /// Returns all supported languages
        /// </summary>
        public IDataProvider GetLanguages()
        {
            // One LCID is parsed from each Language row, in row order. An empty table gives an
            // empty list, and a value that is not a number throws.
            IDataProvider lLanguages = new DataProvider();
            List<int> lstLanguages = new System.Collections.Generic.List<int>();
            for (int i = 0; i < configurationTables.Tables["Language"].Rows.Count; i++)
            {
                lstLanguages.Add(int.Parse(configurationTables.Tables["Language"].Rows[i]["LCID"].ToString()));
            }
            lLanguages["LCID"] = lstLanguages;

            return lLanguages;
        }

        /// <summary>
        /// Set the BackLight Duration.
        /// </summary>
        /// <param name="iBackLightDuration">Passing Back Light Duration.</param>
        public void SetBacklightDuration(uint iBackLightDuration)
        {
            // An empty General table makes this a silent no-op, but a missing table still throws.
            // The value is not persisted until CommitChanges.
            if (CobConfigurationTables.Tables["General"].Rows.Count > 0)
                CobConfigurationTables.Tables["General"].Rows[0]["BacklightDuration"] = iBackLightDuration;
        }

        /// <summary>
        /// Set Service Information 
        /// </summary>
        /// <param name="data">Service Information </param>
        public void SetServiceInfo(IDataProvider data)
        {
            // Only keys whose value is not null are copied, so a caller can update a subset of the
            // fields. Column 0 (system purpose text) is never written here. The positions match
            // those read by GetSeriveInfo.
            if (CobConfigurationTables.Tables["ServiceContact"].Rows.Count > 0)
            {
                if (null != data["SERVICE_ENGG"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][1] = data["SERVICE_ENGG"];

                if (null != data["SE_CONTACT"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][2] = data["SE_CONTACT"];

                if (null != data["SERVICE_CENTER"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][3] = data["SERVICE_CENTER"];

                if (null != data["SC_CONTACT"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][4] = data["SC_CONTACT"];

                if (null != data["CONFIG_VERSION"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][5] = data["CONFIG_VERSION"];

                if (null != data["LAST_CONFIG_DATE"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][6] = data["LAST_CONFIG_DATE"];

                if (null != data["CONFIG_COUNTER"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][7] = data["CONFIG_COUNTER"];

                if (null != data["LAST_USER"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][8] = data["LAST_USER"];

                if (null != data["CUST_NAME"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][9] = data["CUST_NAME"];

                if (null != data["CUST_SITE"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][10] = data["CUST_SITE"];

                if (null != data["HW_VERSION"])
                    CobConfigurationTables.Tables["ServiceContact"].Rows[0][11] = data["HW_VERSION"];
            }
        }

        public IDataProvider GetUserAccessLevels()
        {
            IDataProvider lUserAccessLevel = new DataProvider();
            List<string> lstUserAccessLevel = new System.Collections.Generic.List<string>();
            // Every column of the first row becomes one entry, in column order, so the list's
            // length equals the number of child elements in that row.
            for (int j = 0; j < configurationTables.Tables["UserAccessLevels"].Rows[0].ItemArray.Count(); j++)
            {
                lstUserAccessLevel.Add(configurationTables.Tables["UserAccessLevels"].Rows[0].ItemArray[j].ToString());
            }

            lUserAccessLevel["UserAccessLevels"] = lstUserAccessLevel;

            return lUserAccessLevel;
        }

        /// <summary>
        /// Gets Firmware version of COB from CobSettings.xml
        /// </summary>
        /// <returns>Returns the Firmware version of COB</returns>
        public string GetFirmwareCOB()
        {
            // Like the other version getters, this reads by column name from the first Versions
            // row and returns the raw text.
            return CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCOB"].ToString();
        }

        /// <summary>
        /// Gets Firmware version of Master ARM
        /// </summary>
        /// <returns>Returns the Master Firmware version of CCB</returns>
        public string GetMasterFirmwareCCB()
        {
            return CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCCB"].ToString();
        }

        /// <summary>
        /// Gets Firmware version of Redundant ARM
        /// </summary>
        /// <returns>Returns the Redundant Firmware version of CCB</returns>
        public string GetRedundantFirmwareCCB()
        {
            return CobConfigurationTables.Tables["Versions"].Rows[0]["RedundantFirmWareCCB"].ToString();
        }

        /// <summary>
        /// Gets Local HMi version from CobSettings.xml
        /// </summary>
        /// <returns>Returns the version of Local HMI</returns>
        public string GetLocalHMIVersion()
        {
            return CobConfigurationTables.Tables["Versions"].Rows[0]["LocalHMI"].ToString();
        }

        /// <summary>
        /// Gets the Sensor Catalog version
        /// </summary>
        /// <returns>Returns Catalog Version</returns>
        public string GetSensorCatalogVersion()
        {
            return CobConfigurationTables.Tables["Versions"].Rows[0]["SensorCatalogue"].ToString();
        }

        /// <summary>
        /// Retrieves the system version,COB Firmware version and others.
        /// </summary>
        public IDataProvider GetVersions()
        {
            IDataProvider lVersions = new DataProvider();

            lVersions["SystemVersion"] = CobConfigurationTables.Tables["Versions"].Rows[0]["SystemVersion"].ToString();

            if (CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCCB"].ToString() != "0.0.0.0")
                lVersions["FirmWareCCB"] = CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCCB"].ToString();
            else
                lVersions["FirmWareCCB"] = CobConfigurationTables.Tables["Versions"].Rows[0]["RedundantFirmWareCCB"].ToString();

            lVersions["FirmWareCOB"] = CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCOB"].ToString();
            lVersions["LocalHMI"] = CobConfigurationTables.Tables["Versions"].Rows[0]["LocalHMI"].ToString();
            lVersions["WebServer"] = CobConfigurationTables.Tables["Versions"].Rows[0]["WebServer"].ToString();
            lVersions["Modbus"] = CobConfigurationTables.Tables["Versions"].Rows[0]["Modbus"].ToString();
            lVersions["SensorCatalogue"] = CobConfigurationTables.Tables["Versions"].Rows[0]["SensorCatalogue"].ToString();
            return lVersions;
        }

        /// <summary>
        /// Same sources as GetVersions, but displays "--" for components that are not running or
        /// have no real version.
        /// </summary>
        public IDataProvider GetVersionsFormatted()
        {
            IDataProvider lVersions = new DataProvider();

            lVersions["SystemVersion"] = CobConfigurationTables.Tables["Versions"].Rows[0]["SystemVersion"].ToString();

            if (CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCCB"].ToString() != "0.0.0.0")
                lVersions["FirmWareCCB"] = CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCCB"].ToString();
            else
                lVersions["FirmWareCCB"] = CobConfigurationTables.Tables["Versions"].Rows[0]["RedundantFirmWareCCB"].ToString();

            lVersions["FirmWareCOB"] = CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCOB"].ToString();
            lVersions["LocalHMI"] = CobConfigurationTables.Tables["Versions"].Rows[0]["LocalHMI"].ToString();
            // The stored web server version is shown only while the process held in
            // LinkComponents.CacheProcess exists and has not exited. A null or exited process
            // shows "--".
            if (null != LinkComponents.CacheProcess && !LinkComponents.CacheProcess.HasExited)
            {
                lVersions["WebServer"] = CobConfigurationTables.Tables["Versions"].Rows[0]["WebServer"].ToString();
            }
            else
            {
                lVersions["WebServer"] = "--";
            }

            if (null != LinkComponents.ModbusProcess && !LinkComponents.ModbusProcess.HasExited)
            {
                lVersions["Modbus"] = CobConfigurationTables.Tables["Versions"].Rows[0]["Modbus"].ToString();
            }
            else
            {
                lVersions["Modbus"] = "--";
            }

            // "0.0" here means no catalog version was recorded, so "--" is shown in its place.
            if (CobConfigurationTables.Tables["Versions"].Rows[0]["SensorCatalogue"].ToString() != "0.0")
            {
                lVersions["SensorCatalogue"] = CobConfigurationTables.Tables["Versions"].Rows[0]["SensorCatalogue"].ToString();
            }
            else
            {
                lVersions["SensorCatalogue"] = "--";
            }

            return lVersions;
        }

        /// <summary>
        /// Sets the COB firmware version
        /// </summary>
        /// <param name="text">Recived firmware version</param>
        public void SetFirmwareCOB(string text)
        {
            // This setter and the other version setters only change the in-memory row, so
            // CommitChanges is needed to keep the value.
            CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCOB"] = text;
        }

        /// <summary>
        /// Sets the Master CCB firmware version
        /// </summary>
        /// <param name="text">Recieved master CCB firmware version</param>
        public void SetMasterFirmwareCCB(string text)
        {
            CobConfigurationTables.Tables["Versions"].Rows[0]["FirmWareCCB"] = text;
        }

        /// <summary>
        /// Sets the Sensor Catalog version
        /// </summary>
        /// <param name="text">Recieved sensor catalog version</param>
        public void SetSensorCatalogVersion(string text)
        {
            CobConfigurationTables.Tables["Versions"].Rows[0]["SensorCatalogue"] = text;
        }

        /// <summary>
        /// Sets the Redundant CCB firmware version
        /// </summary>
        /// <param name="text">Recieved redundant CCB firmware version</param>
        public void SetRedundantFirmwareCCB(string text)
        {
            CobConfigurationTables.Tables["Versions"].Rows[0]["RedundantFirmWareCCB"] = text;
        }

        /// <summary>
        /// Sets the Local HMI version
        /// </summary>
        /// <param name="text">Recived Local HMI version</param>
        public void SetLocalHMIVersion(string text)
        {
            CobConfigurationTables.Tables["Versions"].Rows[0]["LocalHMI"] = text;
        }

        /// <summary>
        /// Modbus settings are stored and returned as raw strings with no validation or conversion,
        /// and their setters do not persist.
        /// </summary>
        public string PrimarySlaveAddress {
            get
            {
                return (CobConfigurationTables.Tables["Modbus"].Rows[0]["PrimarySlaveAddress"].ToString());
            }
            set
            {
                CobConfigurationTables.Tables["Modbus"].Rows[0]["PrimarySlaveAddress"] = value;
            }
        }

        public string SecondarySlaveAddress
        {
            get
            {
                return (CobConfigurationTables.Tables["Modbus"].Rows[0]["SecondarySlaveAddress"].ToString());
            }
            set
            {
                CobConfigurationTables.Tables["Modbus"].Rows[0]["SecondarySlaveAddress"] = value;
            }
        }

        public string BaudRate
        {
            get
            {
                return (CobConfigurationTables.Tables["Modbus"].Rows[0]["BaudRate"].ToString());
            }
            set
            {
                CobConfigurationTables.Tables["Modbus"].Rows[0]["BaudRate"] = value;
            }
        }

        public string Parity
        {
            get
            {
                return (CobConfigurationTables.Tables["Modbus"].Rows[0]["Parity"].ToString());
            }
            set
            {
                CobConfigurationTables.Tables["Modbus"].Rows[0]["Parity"] = value;
            }
        }
       
        /// <summary>
        /// Sets the Web Server Version
        /// </summary>
        /// <param name="text">Recived web version</param>
        public void SetWebServerVersion(string text)
        {
            CobConfigurationTables.Tables["Versions"].Rows[0]["WebServer"] = text;
        }

        /// <summary>
        /// Sets the Modbus Version
        /// </summary>
        /// <param name="text">Recived Modbus version</param>
        public void SetModbusVersion(string text)
        {
            CobConfigurationTables.Tables["Versions"].Rows[0]["Modbus"] = text;
        }

        /// <summary>
        /// Uses the same column 9 position that GetSeriveInfo maps to CUST_NAME; CustomerSite and
        /// HardwareVersion below use 10 and 11 in the same way.
        /// </summary>
        public string CustomerName
        {
            get
            {
                return CobConfigurationTables.Tables["ServiceContact"].Rows[0][9].ToString();
            }
            set
            {
                CobConfigurationTables.Tables["ServiceContact"].Rows[0][9] = value;
            }
        }

        public string CustomerSite
        {
            get
            {
                return CobConfigurationTables.Tables["ServiceContact"].Rows[0][10].ToString();
            }
            set
            {
                CobConfigurationTables.Tables["ServiceContact"].Rows[0][10] = value;
            }
        }

        public string HardwareVersion
        {
            get
            {
                return CobConfigurationTables.Tables["ServiceContact"].Rows[0][11].ToString();
            }
            set
            {
                CobConfigurationTables.Tables["ServiceContact"].Rows[0][11] = value;
            }
        }

        public Boolean IsLoginTimeout
        {
            get
            {
                // The cell object goes straight to Convert.ToBoolean without ToString, so a string
                // cell is parsed as for the other flags.
                return Convert.ToBoolean(configurationTables.Tables["SIT"].Rows[0]["IsLoginTimeOut"]);
            }

        }

        /// <summary>
        /// Method to know Channel Data logging is enabled
        /// </summary>
        public bool GetChannelLoggingStatus()
        {
            return Convert.ToBoolean(configurationTables.Tables["General"].Rows[0]["ChannelValuesLogging"].ToString());
        }

        /// <summary>
        /// Method to know Thread ID is logged
        /// </summary>
        public bool GetThreadIDLoggingStatus()
        {
            return Convert.ToBoolean(configurationTables.Tables["General"].Rows[0]["ThreadIDLogging"].ToString());
        }

        /// <summary>
        /// Method to get the thread failure counter
        /// </summary>
        public int GetThreadFailureCounter()
        {
            // -1 is the marker for "column absent". Callers such as IncrementThreadFailureCounter
            // use it to tell an older file without this setting from a real count.
            int FailureCounter = -1;
            // The check covers only the column; an empty General table still throws on Rows[0].
            if (CobConfigurationTables.Tables["General"].Columns.Contains("ThreadFailureCounter"))
            {
                FailureCounter = Convert.ToInt32(CobConfigurationTables.Tables["General"].Rows[0]["ThreadFailureCounter"].ToString());
            }

            return FailureCounter;
        }

        /// <summary>
        /// Method to increment thread failure counter in CobSettings.xml
        /// </summary>
        public void IncrementThreadFailureCounter()
        {
            // When the column exists, the stored count is raised by one and both files are written
            // at once. For example, a stored 3 becomes 4 and is persisted. With no column, nothing
            // is written.
            int FailureCounter = GetThreadFailureCounter();

            if (FailureCounter != -1)
            {
                FailureCounter = FailureCounter+1;
                CobConfigurationTables.Tables["General"].Rows[0]["ThreadFailureCounter"] = FailureCounter;
                CommitChanges();
            }

        }

        /// <summary>
        /// Print Active Events.
        /// </summary>
        public bool ActiveEventsPrint
        {
            get
            {
                return bool.Parse(CobConfigurationTables.Tables["General"].Rows[0]["ActiveEventsPrint"].ToString());
            }
            set
            {
                CobConfigurationTables.Tables["General"].Rows[0]["ActiveEventsPrint"] = value.ToString();
            }
        }

        /// <summary>
        /// This function is used to update the Cob settings file for adding any new settings
        /// </summary>
        /// <returns>COB setting file updation status</returns>
        public bool updateCOBSettings()
        {
            // Reset first so the result reflects only nodes added during this call.
            CobSettingsFileUpdated = false;

            try
            {
                cobSettingNandflash = new XmlDocument();
                cobSettingResource = new XmlDocument();
                // A null XmlResolver stops both documents from resolving external resources while
                // loading.
                cobSettingNandflash.XmlResolver = null;
                cobSettingResource.XmlResolver = null;
                cobSettingNandflash.Load(strCobConfigurationFileName);
                // The reference layout comes from an embedded string resource and is parsed with
                // LoadXml, while the device file is loaded from its path.
                cobSettingResource.LoadXml(Link.Cob.NonSafe.Resources.StringResourseUtility.GetStringResource("XML_COB_SETTING"));
                iterateXmlNode();
                // This edits the file on disk rather than the CobConfigurationTables DataSet
                // filled by the constructor, so this instance's tables do not include the added
                // nodes.
                cobSettingNandflash.Save(strCobConfigurationFileName);
            }
            catch (Exception ex)
            {
                // On failure the method still returns the flag, which is true if some nodes were
                // appended and saved before the error.
                LinkTraceLog.WriteLine(ex.Message + ex.StackTrace);
            }
            cobSettingNandflash = null;
            cobSettingResource = null;
            return CobSettingsFileUpdated;
        }

        /// <summary>
        /// Function to iterate through the XML node
        /// </summary>
        private void iterateXmlNode()
        {
            // Walks the resource document's top-level nodes, including its root element, and
            // merges each one's children into the device file.
            foreach (XmlNode nodeRoot in cobSettingResource.ChildNodes)
            {
                compareLower(nodeRoot);
            }
        }

        /// <summary>
        /// This Function compares the child node with the resource cobSetting.xml to find if any new tag is added.
        /// If a new section or a new tag is added it will add only that node.
        /// </summary>
        /// <param name="nodeName">Node name which to be iterated</param>
        private void compareLower(XmlNode nodeName)
        {
            // Recursive and depth-first: an element missing from the device file is copied whole
            // with its subtree, and an element that exists is descended into to find missing
            // children.
            foreach (XmlNode node in nodeName.ChildNodes)
            {
                // Text content is skipped, so differing values never overwrite what the device
                // file already holds. Only elements that are missing get added.
                if (node.Name != "#text")
                {
                    string strXPath = createPath(node);
                    // Matching is by element-name path alone, so any existing element with that
                    // path counts as present, whatever its attributes or values.
                    if (cobSettingNandflash.SelectNodes(strXPath).Count == 0)
                    {
                        XmlNode newNode;
                        newNode = cobSettingNandflash.ImportNode(node, true);
                        // The parent path is the XPath with its last step removed; for example
                        // "//CobSettings/Printer" becomes "//CobSettings". The copy is appended to
                        // the first match of that path.
                        cobSettingNandflash.SelectSingleNode(strXPath.Substring(0, strXPath.LastIndexOf("/"))).AppendChild(newNode);
                        // The file is saved after each added node and after each visited subtree,
                        // so additions made before a later failure stay on disk.
                        cobSettingNandflash.Save(strCobConfigurationFileName);
                        CobSettingsFileUpdated = true;
                    }
                    else
                    {
                        // This element exists in both documents, so the search continues among its
                        // children.
                        compareLower(node);
                        cobSettingNandflash.Save(strCobConfigurationFileName);
                    }

                }
            }
        }

        /// <summary>
        /// Function to create a X-path for the node to be searched
        /// </summary>
        /// <param name="node">Node to be searched in XML</param>
        /// <returns>String with X-Path</returns>
        private string createPath(XmlNode node)
        {
            // Builds the path from the node upward by prepending each ancestor's name until it
            // reaches the document node.
            string strPath = "/" + node.Name;
                while (node.ParentNode.Name != "#document")
                {
                    strPath = "/" + node.ParentNode.Name + strPath;
                    node = node.ParentNode;
                }
            // The extra slash turns the absolute path into a descendant search. For example,
            // Printer under root CobSettings goes from "/CobSettings/Printer" to
            // "//CobSettings/Printer".
            strPath = "/"+strPath;
            return strPath;
        }

        /// <summary>
        /// Write Web License details to xml.
        /// </summary>
        /// <param name="web">Web license whose validity dates are stored in "DDMMYYYY" format</param>
        public void SetWebLicense(Link.Cob.LinkInterfaces.License web)
        {
            try
            {
                StringBuilder sbActDate = new StringBuilder();
                
                // The "#00" format pads to two digits and "#0000" to four. For example, day 7 and
                // month 3 give "0703", followed by the four-digit year.
                sbActDate.Append(web.ValidTo.Day.ToString("#00"));
                sbActDate.Append(web.ValidTo.Month.ToString("#00"));
                sbActDate.Append(web.ValidTo.Year.ToString("#0000"));
                // Each date is written only when the General table has a row. The value is not
                // persisted until CommitChanges.
                if (CobConfigurationTables.Tables["General"].Rows.Count > 0)
                    CobConfigurationTables.Tables["General"].Rows[0]["WebLicenseExpiryDate"] = sbActDate.ToString();

                // Empties the builder so it can be reused for the activation date.
                sbActDate.Remove(0, sbActDate.Length);
                
                sbActDate.Append(web.ValidFrom.Day.ToString("#00"));
                sbActDate.Append(web.ValidFrom.Month.ToString("#00"));
                sbActDate.Append(web.ValidFrom.Year.ToString("#0000"));

                if (CobConfigurationTables.Tables["General"].Rows.Count > 0)
                    CobConfigurationTables.Tables["General"].Rows[0]["WebLicenseActivationDate"] = sbActDate.ToString();
                
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace + ex.Message);
            }

        }

        /// <summary>
        /// provides Web License details from XML. 
        /// </summary>
        /// <returns>License</returns>
        public Link.Cob.LinkInterfaces.License GetWebLicense()
        {
            // Each date is parsed in its own try block, so a bad expiry value leaves ValidTo at
            // its default while ValidFrom can still be read.
            Link.Cob.LinkInterfaces.License l = new Link.Cob.LinkInterfaces.License();

            string strExpiryDate = "01010001";
            string strDate = "01";
            string strMonth = "01";
            string strYear = "2000";
            DateTime validDate = DateTime.Today;
            try
            {
                strExpiryDate = CobConfigurationTables.Tables["General"].Rows[0]["WebLicenseExpiryDate"].ToString();
                // Splits the stored text in the DDMMYYYY layout written by SetWebLicense. Text
                // shorter than eight characters makes Substring throw, and the failure is only
                // logged.
                strDate = strExpiryDate.Substring(0, 2);
                strMonth = strExpiryDate.Substring(2, 2);
                strYear = strExpiryDate.Substring(4, 4);

                // The DateTime constructor also throws for impossible values, such as month 13.
                // The error is caught, and that field of the returned license is left unset.
                validDate = new DateTime(int.Parse(strYear), int.Parse(strMonth), int.Parse(strDate));
                l.ValidTo = validDate;

            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace);
            }


            // Same parsing as above, applied to the activation date.
            try
            {
                strExpiryDate = CobConfigurationTables.Tables["General"].Rows[0]["WebLicenseActivationDate"].ToString();
                strDate = strExpiryDate.Substring(0, 2);
                strMonth = strExpiryDate.Substring(2, 2);
                strYear = strExpiryDate.Substring(4, 4);

                validDate = new DateTime(int.Parse(strYear), int.Parse(strMonth), int.Parse(strDate));
                l.ValidFrom = validDate;
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace);
            }
            return l;

        }



        /// <summary>
        /// To write WebCertificate validity Date in xml
        /// </summary>
        /// <param name="day">must be DateTime</param>
        public void SetWebCertificateExpiryDate(DateTime day)
        {
            // Stores the date as DDMMYYYY text in the same layout that SetWebLicense uses.
            try
            {
                StringBuilder sbExpDate = new StringBuilder();

                sbExpDate.Append(day.Day.ToString("#00"));
                sbExpDate.Append(day.Month.ToString("#00"));
                sbExpDate.Append(day.Year.ToString("#0000"));

                // An empty General table makes this a no-op. Like the other setters, the change
                // stays in memory until CommitChanges.
                if (CobConfigurationTables.Tables["General"].Rows.Count > 0)
                    CobConfigurationTables.Tables["General"].Rows[0]["WebCertificateValidTo"] = sbExpDate.ToString();
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace + ex.Message);
            }

        }

        /// <summary>
        /// To write WebCertificate activation Date in xml
        /// </summary>
        /// <param name="day">must be DateTime</param>
        public void SetWebCertificateActivationDate(DateTime day)
        {
            // Same formatting and empty-table rule as SetWebCertificateExpiryDate, but it writes
            // the WebCertificateValidFrom column.
            try
            {
                StringBuilder sbActDate = new StringBuilder();

                sbActDate.Append(day.Day.ToString("#00"));
                sbActDate.Append(day.Month.ToString("#00"));
                sbActDate.Append(day.Year.ToString("#0000"));

                if (CobConfigurationTables.Tables["General"].Rows.Count > 0)
                    CobConfigurationTables.Tables["General"].Rows[0]["WebCertificateValidFrom"] = sbActDate.ToString();
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace + ex.Message);
            }

        }
    }
}
