/*
 * Checks Configuration against the settings files in TestHost.Folder. The tests cover reading the
 * shipped values, flagging missing or broken files through LinkComponents' static corrupt flags,
 * committing only what loaded, and upgrading an older board settings file. The tests change shared
 * files and static flags. Several put files back in finally blocks or reset flags before they
 * start, and all rely on running one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Utility;
using Xunit;

namespace LinkNonSafeUtility.Tests
{
    public class ConfigurationTests
    {
        private static string HmiFile
        {
            get { return Path.Combine(TestHost.Folder, "LocalHmiConfiguration.xml"); }
        }

        [Fact]
        public void ShippedSettingsAreRead()
        {
            // Starts from the default board settings, so values committed by other tests, such as
            // a backlight of 120, don't show here.
            TestHost.PutDefaultCobSettings();
            // The flags are static; clearing them first makes the assertion about this
            // construction alone.
            LinkComponents.IsHMISettingsCorrupt = false;
            LinkComponents.IsCobSettingsCorrupt = false;
            Configuration configuration = new Configuration();

            Assert.False(LinkComponents.IsHMISettingsCorrupt || LinkComponents.IsCobSettingsCorrupt);
            IDataProvider versions = configuration.GetVersions();
            Assert.Equal("1.0.0.0", versions["LocalHMI"]);
            Assert.Equal("0.0.0.0", versions["FirmWareCCB"]);
            IDataProvider service = configuration.GetSeriveInfo();
            Assert.Equal("Service engineer", service["SERVICE_ENGG"]);
            Assert.Equal("1.0", service["HW_VERSION"]);
            Assert.Equal(new List<int> { 1033, 1031 }, configuration.GetLanguages()["LCID"]);
            Assert.Equal(60u, configuration.GetBacklightDuration());
            Assert.Equal(0, configuration.GetThreadFailureCounter());
        }

        [Fact]
        public void MissingPanelSettingsAreReportedCorrupt()
        {
            // The file is moved aside rather than deleted, so that finally can put it back even if
            // the assertion fails.
            File.Move(HmiFile, HmiFile + ".off");
            try
            {
                LinkComponents.IsHMISettingsCorrupt = false;
                new Configuration();
                Assert.True(LinkComponents.IsHMISettingsCorrupt);
            }
            finally
            {
                File.Move(HmiFile + ".off", HmiFile);
                LinkComponents.IsHMISettingsCorrupt = false;
            }
        }

        [Fact]
        public void SettingsThatFailedToLoadAreNotOverwrittenByACommit()
        {
            TestHost.PutDefaultCobSettings();
            string panel = File.ReadAllText(HmiFile);
            string board = File.ReadAllText(TestHost.CobSettingsFile);
            // Half of each file is no longer complete XML, so both loads fail.
            File.WriteAllText(TestHost.CobSettingsFile, board.Substring(0, board.Length / 2));
            File.WriteAllText(HmiFile, panel.Substring(0, panel.Length / 2));
            try
            {
                // The assertions compare the text exactly, so any write by CommitChanges to a file
                // that failed to load would show.
                new Configuration().CommitChanges();

                Assert.Equal(panel.Substring(0, panel.Length / 2), File.ReadAllText(HmiFile));
                Assert.Equal(board.Substring(0, board.Length / 2), File.ReadAllText(TestHost.CobSettingsFile));
            }
            finally
            {
                File.WriteAllText(HmiFile, panel);
                File.WriteAllText(TestHost.CobSettingsFile, board);
                LinkComponents.IsHMISettingsCorrupt = false;
                LinkComponents.IsCobSettingsCorrupt = false;
            }
        }

        [Fact]
        public void CommittedChangesAndLicenceDatesAreReadByANewConfiguration()
        {
            TestHost.PutDefaultCobSettings();
            Configuration configuration = new Configuration();
            IDataProvider service = new DataProvider();
            // Only CUST_NAME is given. The SERVICE_ENGG check below shows that SetServiceInfo
            // keeps entries it was not handed.
            service["CUST_NAME"] = "Harbour works";
            configuration.SetServiceInfo(service);
            configuration.SetBacklightDuration(120);
            // Both dates are at midnight, so the round trip is checked on the date alone.
            configuration.SetWebLicense(new License { ValidFrom = new DateTime(2026, 3, 5), ValidTo = new DateTime(2027, 3, 4) });
            configuration.CommitChanges();

            // A new Configuration reads the files again, so these checks see what CommitChanges
            // wrote and not values held in memory.
            Configuration reread = new Configuration();
            Assert.Equal("Harbour works", reread.CustomerName);
            Assert.Equal("Service engineer", reread.GetSeriveInfo()["SERVICE_ENGG"]);
            Assert.Equal(120u, reread.GetBacklightDuration());
            License licence = reread.GetWebLicense();
            Assert.Equal(new DateTime(2026, 3, 5), licence.ValidFrom);
            Assert.Equal(new DateTime(2027, 3, 4), licence.ValidTo);
        }

        [Fact]
        public void UpdateAddsMissingSectionsAndEntriesAndKeepsValues()
        {
            TestHost.PutDefaultCobSettings();
            XmlDocument old = new XmlDocument();
            old.Load(TestHost.CobSettingsFile);
            XmlNode root = old.DocumentElement;
            // Makes an older file: the whole Modbus section and one General entry are dropped, and
            // a kept value is set to 33 to show that the update leaves it alone.
            root.RemoveChild(root.SelectSingleNode("Modbus"));
            root.SelectSingleNode("General").RemoveChild(root.SelectSingleNode("General/ActiveEventsPrint"));
            root.SelectSingleNode("General/BacklightDuration").InnerText = "33";
            old.Save(TestHost.CobSettingsFile);

            // True means entries were added. The last call returns false because nothing is left
            // to add.
            Assert.True(new Configuration().updateCOBSettings());

            Configuration updated = new Configuration();
            // 9600 and false are the defaults filled in for the entries that were removed.
            Assert.Equal("9600", updated.BaudRate);
            Assert.False(updated.ActiveEventsPrint);
            Assert.Equal(33u, updated.GetBacklightDuration());
            Assert.False(updated.updateCOBSettings());
        }

        [Fact]
        public void ColourThemeIsWrittenWithDefaultsAndReadBack()
        {
            string themeFile = Path.Combine(TestHost.Folder, "LinkTheme.xml");
            // Without the file, LoadLinkColorTheme writes one with defaults; 174 is checked as one
            // of those default values.
            File.Delete(themeFile);
            LinkComponents.LoadLinkColorTheme();
            Assert.True(File.Exists(themeFile));
            Assert.Equal(174, LinkComponents.LinkcolorTheme.LinkBlueButtontheme.GradientEndColor.G);

            XmlDocument theme = new XmlDocument();
            theme.Load(themeFile);
            // Only the red attribute changes, so green keeps its default of 208; each channel is
            // read from its own attribute.
            theme.SelectSingleNode("//PopupScreentheme/BackGroundColor/@Red").Value = "12";
            theme.Save(themeFile);
            LinkComponents.LoadLinkColorTheme();
            Assert.Equal(12, LinkComponents.LinkcolorTheme.PopupScreentheme.BackGroundColor.R);
            Assert.Equal(208, LinkComponents.LinkcolorTheme.PopupScreentheme.BackGroundColor.G);
        }
    }
}
