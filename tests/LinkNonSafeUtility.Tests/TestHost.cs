using System;
using System.IO;
using System.Reflection;
using Link.Cob.NonSafe.Resources;
using Link.Cob.NonSafe.Utility;

namespace LinkNonSafeUtility.Tests
{
    /// <summary>
    /// Puts the panel's files where the code looks for them: the stand-ins and settings beside the
    /// library (and as working folder), the controller settings on \NandFlash.
    /// </summary>
    internal static class TestHost
    {
        public static string Folder
        {
            get { return Path.GetDirectoryName(typeof(LinkComponents).Assembly.Location); }
        }

        public const string CobSettingsFile = "/NandFlash/CobSettings.xml";

        public static void PutDefaultCobSettings()
        {
            Directory.CreateDirectory("/NandFlash");
            File.WriteAllText(CobSettingsFile, StringResourseUtility.GetStringResource("XML_COB_SETTING"));
        }

        public static void StartCoreServices()
        {
            Environment.CurrentDirectory = Folder;
            PutDefaultCobSettings();
            LinkComponents.LoadConfiguration();
            LinkComponents.InitializeCoreServices();
        }

        public static object Property(object stub, string name)
        {
            return stub.GetType().GetProperty(name).GetValue(stub, null);
        }
    }
}
