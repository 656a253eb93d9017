/*
 * Starts and stops the software's services through LinkComponents and checks what follows. It
 * covers services running and then stopped, helper processes ending with the software, and the web
 * server version without its cache service. It also covers licence key and GUID handling and the
 * backlight idle time. Start-up keeps one order: TestHost.StartCoreServices loads settings and
 * core services, then communication, image polling and finally external interfaces.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Utility;
using Microsoft.Win32;
using Xunit;

namespace LinkNonSafeUtility.Tests
{
    public class StartupTests
    {
        private static void StartAll()
        {
            TestHost.StartCoreServices();
            LinkComponents.InitializeCommunicationServices();
            LinkComponents.InitializeImagePolling();
        }

        [Fact]
        public void ServicesStartOnTheStandInsAndStopWithTheHelpers()
        {
            StartAll();
            // The variable is set only around StartExternalInterfaces and cleared right after, so
            // it does not reach other tests in the same process.
            Environment.SetEnvironmentVariable("INTERFACESDK_BOARD_GPIO", "1");
            LinkComponents.StartExternalInterfaces();
            Environment.SetEnvironmentVariable("INTERFACESDK_BOARD_GPIO", null);

            // PCSWAL is private static, so it is read by reflection. Each service's IsRunning
            // property is read by reflection as well.
            object pcSwAccess = typeof(LinkComponents).GetField("PCSWAL", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.NotNull(pcSwAccess);
            object[] started = { LinkComponents.CcbSelectionLayer, LinkComponents.CcbDataClient, LinkComponents.IoDataServer,
                                 LinkComponents.SystemImageManager, LinkComponents.WebServerAL, pcSwAccess };
            foreach (object service in started)
            {
                Assert.True((bool)TestHost.Property(service, "IsRunning"), service.GetType().Name);
            }
            Assert.NotNull(LinkComponents.CobProcessImageAccessLayer);
            Assert.NotNull(LinkComponents.CobDeviceSettingsAL);
            Assert.NotNull(LinkComponents.EthernetSettingsAL);
            Assert.NotNull(LinkComponents.LanguageSettingsAL);
            Assert.NotNull(LinkComponents.BacklightSettingsAL);
            Assert.NotNull(LinkComponents.CobDataServer);
            Assert.False(LinkComponents.CacheProcess.HasExited);
            Assert.False(LinkComponents.ModbusProcess.HasExited);

            // SuspendThreads must stop every service listed above and end both helper processes,
            // each within 5 seconds.
            LinkComponents.SuspendThreads();

            foreach (object service in started)
            {
                Assert.False((bool)TestHost.Property(service, "IsRunning"), service.GetType().Name);
            }
            Assert.True(LinkComponents.CacheProcess.WaitForExit(5000));
            Assert.True(LinkComponents.ModbusProcess.WaitForExit(5000));
        }

        [Fact]
        public void HelperProgramsEndWhenTheSoftwareExits()
        {
            TestHost.PutDefaultCobSettings();
            // ExitHost.exe runs as its own mono process so its exit can be watched. Its output is
            // redirected so the cache process ID it prints can be read.
            ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(TestHost.Folder, "ExitHost.exe"))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            int cacheId = 0;
            using (Process host = Process.Start(start))
            {
                string line;
                // Skips output lines until one parses as an integer, taken as the cache process
                // ID. If none comes, cacheId stays 0 and the assert below fails.
                while ((line = host.StandardOutput.ReadLine()) != null && !int.TryParse(line, out cacheId)) { }
                Assert.True(host.WaitForExit(10000));
            }
            Func<bool> cacheRunning = () =>
            {
                // GetProcessById throws ArgumentException when no process has that ID, which
                // counts as not running.
                try { return !Process.GetProcessById(cacheId).HasExited; }
                catch (ArgumentException) { return false; }
            };
            try
            {
                Assert.NotEqual(0, cacheId);
                Assert.True(SpinWait.SpinUntil(() => !cacheRunning(), 5000));
            }
            finally
            {
                // Kills a cache process that outlived the host, so a failed run leaves nothing
                // behind.
                if (cacheRunning())
                    Process.GetProcessById(cacheId).Kill();
            }
        }

        [Fact]
        public void WithoutTheCacheServiceTheWebServerVersionIsZero()
        {
            TestHost.StartCoreServices();
            string cache = Path.Combine(TestHost.Folder, "WsmbsCacheService.exe");
            // The executable is renamed so the cache service cannot be found, and the finally
            // block renames it back for other tests.
            File.Move(cache, cache + ".off");
            try
            {
                LinkComponents.CobSWConfiguration.SetWebServerVersion("1.2.3.4");
                LinkComponents.StartExternalInterfaces();
                Assert.Equal("0.0.0.0", LinkComponents.CobSWConfiguration.GetVersions()["WebServer"]);
            }
            finally
            {
                File.Move(cache + ".off", cache);
            }
        }

        [Fact]
        public void LicenceKeyLengthRule()
        {
            LicenseKeyData licence = new LicenseKeyData();
            // Keys of 32 characters are refused, while 31 characters and an empty string pass this
            // length rule.
            Assert.False(licence.validateLicenseKey(new string('A', 32)));
            Assert.True(licence.validateLicenseKey(new string('A', 31)));
            Assert.True(licence.validateLicenseKey(string.Empty));
        }

        [Fact]
        public void GuidIsWrittenAndReadBackAndAMadeUpKeyStoresNoLicence()
        {
            StartAll();
            LicenseKeyData licence = new LicenseKeyData();
            FieldInfo guidField = typeof(LicenseKeyData).GetField("guid", BindingFlags.NonPublic | BindingFlags.Instance);

            // PerformGUIDOperation writes a GUID, and readGUID loads it into the private 16-byte
            // guid field. A second instance writing again gives a different value, so each write
            // makes a new GUID.
            Assert.True(licence.PerformGUIDOperation());
            Assert.True(licence.readGUID(GUIDOperations.READ));
            List<byte> first = new List<byte>((List<byte>)guidField.GetValue(licence));
            Assert.Equal(16, first.Count);
            Assert.True(new LicenseKeyData().PerformGUIDOperation());
            Assert.True(licence.readGUID(GUIDOperations.READ));
            Assert.NotEqual(first, (List<byte>)guidField.GetValue(licence));

            License before = LinkComponents.CobSWConfiguration.GetWebLicense();
            // A made-up key must be refused with one of two results. Neither the live licence nor
            // the one read through a fresh Configuration may change.
            LicenseKeyResult result = licence.verifyLicenseKey("0123456789ABCDEF0123456789ABCDEF");
            Assert.Contains(result, new[] { LicenseKeyResult.NotForThisUnit, LicenseKeyResult.IncorrentLicenseKey });
            Assert.Equal(before.ValidTo, LinkComponents.WebLicense.ValidTo);
            Assert.Equal(before.ValidFrom, new Configuration().GetWebLicense().ValidFrom);
            LinkComponents.SuspendThreads();
        }

        [Fact]
        public void BacklightIdleDurationGoesToRegistryAndSettings()
        {
            TestHost.StartCoreServices();
            const string timeouts = @"System\CurrentControlSet\Control\Power\Timeouts";
            // The key is created first so the setter finds it. The value goes both to ACUserIdle
            // in the registry and to the backlight duration in the settings, and reads back as 90.
            Registry.LocalMachine.CreateSubKey(timeouts).Close();
            BackLight.UserIdleDuration = 90;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(timeouts))
            {
                Assert.Equal(90, (int)key.GetValue("ACUserIdle"));
            }
            Assert.Equal(90u, new Configuration().GetBacklightDuration());
            Assert.Equal(90u, BackLight.UserIdleDuration);
        }
    }
}
