/*
 * Checks the general helpers: text and credential encryption, XML queries and manifest reading,
 * and the registry of application threads. It also covers byte and hex conversions, trace logging,
 * the DataProvider store read by PopupEventArgs, and shortening text to a control's width. Thread
 * registrations and trace listeners are static, so each test removes what it added before it ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Utility;
using Xunit;

namespace LinkNonSafeUtility.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void TextEncryptionRoundTrip()
        {
            // Encrypt must change the text, and Decrypt must give it back exactly.
            string cipher = TextEncryptionUtility.Encrypt("hello world");
            Assert.NotEqual("hello world", cipher);
            Assert.Equal("hello world", TextEncryptionUtility.Decrypt(cipher));
        }

        [Fact]
        public void CredentialsEncryptionRefusesMissingKeyAndInput()
        {
            // A null or empty key gives string.Empty instead of throwing, and decrypting no bytes
            // gives a single zero byte.
            Assert.Equal(string.Empty, CredentialsEncryptionUtility.Encrypt("secret", null));
            Assert.Equal(string.Empty, CredentialsEncryptionUtility.Decrypt("c2VjcmV0", string.Empty));
            Assert.Equal(new byte[1], CredentialsEncryptionUtility.DecrptFromBytes("key", new byte[0]));
        }

        private static string TempFile(string content)
        {
            // Writes the content to a new temporary file and returns its path for the XML tests.
            string path = Path.GetTempFileName();
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void XmlQueryGivesOneNodeListPerQuery()
        {
            string file = TempFile("<Root><Item>a</Item><Item>b</Item><Other/></Root>");
            // Results come in query order, one list per query, with an empty list for a query that
            // matches nothing. A missing file gives no lists at all.
            List<XmlNodeList> result = new XMLHandler().XmlQuery(file, new List<string> { "//Item", "//Other", "//None" });
            Assert.Equal(new[] { 2, 1, 0 }, result.Select(list => list.Count));
            Assert.Empty(new XMLHandler().XmlQuery(file + ".missing", new List<string> { "//Item" }));
        }

        [Fact]
        public void ManifestIsReadOnlyWhenItExistsAndMatchesTheSchema()
        {
            ManifestFileOperationResult result;
            // A bare Manifest element passes the schema check. An unknown child element and text
            // that is not XML both throw and report ErrorInManifestFormat.
            Assert.NotNull(new XMLHandler().GetManifestInformation(TempFile("<Manifest />"), out result));
            Assert.Equal(ManifestFileOperationResult.Success, result);

            XMLHandler handler = new XMLHandler();
            foreach (string path in new[] { TempFile("<Manifest><Unknown /></Manifest>"), TempFile("not xml") })
            {
                // The result is reset before each call, so the assert proves the method set it.
                result = ManifestFileOperationResult.Success;
                Assert.ThrowsAny<Exception>(() => handler.GetManifestInformation(path, out result));
                Assert.Equal(ManifestFileOperationResult.ErrorInManifestFormat, result);
            }
            // The same handler still reads a valid manifest after the failures.
            Assert.NotNull(handler.GetManifestInformation(TempFile("<Manifest />"), out result));
            Assert.Equal(ManifestFileOperationResult.Success, result);

            // A missing file also throws and reports FileNotFound.
            Assert.ThrowsAny<Exception>(() => handler.GetManifestInformation("/tmp/no-such-manifest.xml", out result));
            Assert.Equal(ManifestFileOperationResult.FileNotFound, result);
        }

        [Fact]
        public void ThreadRegistryKnowsOnlyApplicationThreads()
        {
            // The thread is never started, but its ManagedThreadId is assigned at construction. A
            // Thread is recorded under the ApplicationThreads member matching its name, with its
            // ID in uppercase hex. The string overload stores the name itself. A name that matches
            // no member, such as Painter, is not recorded.
            Thread worker = new Thread(() => { }) { Name = "CcbDataClient" };
            ThreadUtility.ThreadInfoWrite(worker);
            ThreadUtility.ThreadInfoWrite("IODataServer");
            ThreadUtility.ThreadInfoWrite(new Thread(() => { }) { Name = "Painter" });

            Assert.Equal(worker.ManagedThreadId.ToString("X"), ThreadUtility.GetThreadID(ApplicationThreads.CcbDataClient));
            Assert.Equal("IODataServer", ThreadUtility.GetThreadID(ApplicationThreads.IODataServer));
            Assert.Equal(new[] { ApplicationThreads.CcbDataClient, ApplicationThreads.IODataServer },
                         ThreadUtility.GetAllThreads().Select(entry => entry.Key).OrderBy(key => key).ToArray());

            // Removal works by Thread or by member. Afterwards the ID reads as string.Empty.
            ThreadUtility.RemoveThread(worker);
            ThreadUtility.RemoveThread(ApplicationThreads.IODataServer);
            Assert.False(ThreadUtility.ThreadExist(ApplicationThreads.CcbDataClient));
            Assert.False(ThreadUtility.ThreadExist(ApplicationThreads.IODataServer));
            Assert.Equal(string.Empty, ThreadUtility.GetThreadID(ApplicationThreads.IODataServer));
        }

        [Fact]
        public void ByteAndHexHelpers()
        {
            // Each byte is filled from its lowest bit: bit 0 sets 0x01 in byte 0, and bit 9 is bit
            // 1 of byte 1, giving 0x02.
            BitArray bits = new BitArray(10);
            bits[0] = true;
            bits[9] = true;
            Assert.Equal(new byte[] { 0x01, 0x02 }, GeneralUtility.ToByteArray(bits));
            // DecToHex pads to two uppercase digits. An odd-length hex string such as "ABC" gives
            // one zero byte instead of a partial conversion.
            Assert.Equal(new[] { "FF", "0A", "00" }, new[] { GeneralUtility.DecToHex(255), GeneralUtility.DecToHex(10), GeneralUtility.DecToHex(0) });
            Assert.Equal(new byte[] { 0xAB, 0x01 }, GeneralUtility.StringToByteArray("AB01"));
            Assert.Equal(new byte[] { 0x00 }, GeneralUtility.StringToByteArray("ABC"));
            Assert.Equal("0AFF", GeneralUtility.BytetoHexa(new byte[] { 0x0A, 0xFF }));
            // exculsiveOR inverts each byte (0x0F to 0xF0) and gives an empty array for null.
            // reverseByteArray reverses the bits inside each byte but keeps the byte order: 0x01
            // becomes 0x80 and 0xF0 becomes 0x0F.
            Assert.Equal(new byte[] { 0xF0 }, DiverseUtility.exculsiveOR(new byte[] { 0x0F }));
            Assert.Equal(new byte[] { 0x80, 0x0F }, DiverseUtility.reverseByteArray(new byte[] { 0x01, 0xF0 }));
            Assert.Empty(DiverseUtility.exculsiveOR(null));
        }

        /// <summary>
        /// Records only whole lines, which is what LinkTraceLog is checked on.
        /// </summary>
        private class CollectingListener : TraceListener
        {
            public readonly List<string> Lines = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message) { Lines.Add(message); }
        }

        [Fact]
        public void TraceLogJoinsPartsAndSkipsEmptyText()
        {
            CollectingListener listener = new CollectingListener();
            Trace.Listeners.Add(listener);
            try
            {
                // Parts are joined with one space, empty text writes no line, and a char is
                // written as its text.
                LinkTraceLog.WriteLine("A", "B");
                LinkTraceLog.WriteLine(string.Empty);
                LinkTraceLog.WriteLine('c');
            }
            finally
            {
                // Removed in finally because Trace.Listeners is shared by the whole process.
                Trace.Listeners.Remove(listener);
            }
            Assert.Equal(new[] { "A B", "c" }, listener.Lines);
        }

        [Fact]
        public void DataProviderKeepsTheTypeOfAStoredValue()
        {
            DataProvider data = new DataProvider();
            // Once the key holds a MessageBoxResult, assigning a string is ignored and the value
            // keeps its type. An unknown key reads null. PopupEventArgs reads its MsgBoxResult
            // from this same store.
            data["MsgBoxResult"] = MessageBoxResult.Yes;
            data["MsgBoxResult"] = "No";
            Assert.Equal(MessageBoxResult.Yes, data["MsgBoxResult"]);
            Assert.Null(data["Missing"]);
            Assert.Equal(MessageBoxResult.Yes, new PopupEventArgs(data).MsgBoxResult);

            // Assigning null clears an entry and is also accepted for a key never stored.
            data["MsgBoxResult"] = null;
            data["Missing"] = null;
            Assert.Null(data["MsgBoxResult"]);
            Assert.Null(data["Missing"]);
        }

        [Fact]
        public void HourAndMinutePickerKeepsTheChosenTime()
        {
            // The picked hour and minute are kept, and seconds are 0.
            PopupEventArgs picked = new PopupEventArgs(7, 45, true);
            Assert.Equal(new[] { 7, 45, 0 }, new[] { picked.Hour, picked.Minute, picked.Seconds });
        }

        [Fact]
        public void TextIsShortenedToTheControlWidthAndTheGraphicsStaysUsable()
        {
            using (Bitmap bitmap = new Bitmap(200, 50))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 10))
            {
                // Text that fits comes back unchanged. Longer text is cut and ends in "..." so its
                // measured width stays under the limit. Measuring afterwards also shows the
                // Graphics is still usable.
                Assert.Equal("short", GeneralUtility.calculateStringAsControlWidth("short", graphics, font, 1000));
                string shortened = GeneralUtility.calculateStringAsControlWidth(new string('W', 50), graphics, font, 100);
                Assert.EndsWith("...", shortened);
                Assert.True(graphics.MeasureString(shortened, font).Width < 100);
            }
        }
    }
}
