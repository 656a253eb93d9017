/*
 * Main points the working directory at the executable's folder and writes a default settings file
 * under /NandFlash from a string resource when none exists. It then loads the configuration and
 * starts the core, communication, image polling and external interface services in that order, and
 * prints what started. Next it logs one trend point to SRAM and reads it back, and formats one
 * digital input parameter. Finally it suspends the service threads.
 */
using System;
using System.IO;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Resources;
using Link.Cob.NonSafe.Utility;
using Link.Cob.NonSafe.Utility.Trending;

namespace Link.Cob.Example
{
    /// <summary>
    /// Starts the panel's services on the stand-ins, logs a trend point, converts a parameter and
    /// shuts down again.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // On Windows a path starting with / is rooted at the current drive, so this also
            // decides which drive /NandFlash resolves to.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // An existing settings file is kept; only a missing one is seeded.
            if (!File.Exists("/NandFlash/CobSettings.xml"))
            {
                Directory.CreateDirectory("/NandFlash");
                File.WriteAllText("/NandFlash/CobSettings.xml", StringResourseUtility.GetStringResource("XML_COB_SETTING"));
            }

            LinkComponents.LoadConfiguration();
            LinkComponents.InitializeCoreServices();
            LinkComponents.InitializeCommunicationServices();
            LinkComponents.InitializeImagePolling();
            LinkComponents.StartExternalInterfaces();
            // The null check short-circuits, so a missing cache process prints false instead of
            // throwing.
            Console.WriteLine("Started: {0}, {1}, {2}, {3}, web cache running: {4}",
                LinkComponents.CcbSelectionLayer, LinkComponents.CcbDataClient, LinkComponents.IoDataServer,
                LinkComponents.SystemImageManager, LinkComponents.CacheProcess != null && !LinkComponents.CacheProcess.HasExited);
            Console.WriteLine("Local HMI version: {0}", LinkComponents.CobSWConfiguration.GetVersions()["LocalHMI"]);

            SRAMAccess.Instance.OpenSRAM(false);
            SRAMAccess.Instance.WriteData(DataPointTrendControl.CreateTrendPoint(DateTime.Now, 1, 20.5f, TrendLogStatus.Valid, TrendLogStatusDetail.None));
            Console.WriteLine("SRAM read: {0}, trend points: {1}", SRAMAccess.Instance.ReadSRAMData(), SRAMAccess.Instance.lstTrendData.Count);
            SRAMAccess.Instance.CloseSRAM();

            // ID 10 is the digital input latch; its raw value true is converted for the DIM type
            // and then formatted as text.
            ParameterIdValue latch = new ParameterIdValue { ParameterId = (int)DIParam.DIParam_Latching_Enable, Value = true };
            latch.Value = ConversionUtility.convertParameterValue(ChannelTypes.DIM, latch.ParameterId, latch.Value);
            Console.WriteLine("{0}: {1}", ChannelParameters.getParameterName(ChannelTypes.DIM, latch.ParameterId),
                ConversionUtility.convertParameterValueToString(ChannelTypes.DIM, latch, new ParameterList()));

            LinkComponents.SuspendThreads();
            Console.WriteLine("Stopped.");
        }
    }
}
