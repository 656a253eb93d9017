/*
 * Tests the SRAM log and the RAM buffer through their singletons. Records made by
 * DataPointTrendControl and LogCOBEvents are written, and the store is then reopened or changed in
 * place through its raw pointer. ReadSRAMData or ReadRAMData then decodes it into lstTrendData and
 * lstEventData. EmptySram brings the shared SRAM to a known empty state, because each test
 * otherwise sees what earlier ones left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Utility;
using Link.Cob.NonSafe.Utility.Trending;
using Xunit;

namespace LinkNonSafeUtility.Tests
{
    public class LogStoreTests
    {
        /// <summary>
        /// Fixed times let the decoded timestamps be compared exactly.
        /// </summary>
        private static readonly DateTime Time1 = new DateTime(2026, 3, 5, 10, 15, 30);
        private static readonly DateTime Time2 = new DateTime(2026, 3, 5, 10, 16, 0);

        private static SRAMAccess EmptySram()
        {
            SRAMAccess sram = SRAMAccess.Instance;
            sram.OpenSRAM(false);
            // While SRAMFull is set, WriteData sends records to the reserved area, as the
            // full-area test shows, so the flag is cleared first.
            sram.SRAMFull = false;
            // Moving an empty reserved area leaves the main area empty.
            sram.MoveDataFromReservedArea();
            return sram;
        }

        [Fact]
        public void TrendsAndEventsAreStoredAndSurviveReopen()
        {
            SRAMAccess sram = EmptySram();
            Assert.True(sram.WriteData(DataPointTrendControl.CreateTrendPoint(Time1, 3, 12.5f, TrendLogStatus.Valid, TrendLogStatusDetail.None)));
            Assert.True(sram.WriteData(DataPointTrendControl.CreateTrendPoint(Time2, 4, -1.25f, TrendLogStatus.Invalid, TrendLogStatusDetail.Inhibit)));
            Assert.True(LogCOBEvents.LogEventToSRAM(LogCOBEvents.CreateEvent(Time1, ObjectTypes.CONTROLLER, 0, Eventcatagory.CATEGORY_OPERATIONS, Events.COB_FACTORY_CHANGE, string.Empty)));
            Assert.True(LogCOBEvents.LogEventToSRAM(LogCOBEvents.CreateEvent(Time2, ObjectTypes.LINKAI_OBJECT, 17, Eventcatagory.CATEGORY_ALARMS, Events.OBJECT_INPUT_STATUS, "Boiler room")));

            sram.CloseSRAM();
            // The reads below prove that the records outlive the close and reopen.
            sram.OpenSRAM(true);
            Assert.Equal(IoDSErrors.SUCCESS, sram.ReadSRAMData());

            // Records come back in the order written: index 0 is the Time1 trend.
            Assert.Equal(2, sram.lstTrendData.Count);
            ChannelTrendValues trend = sram.lstTrendData[1];
            Assert.Equal(new object[] { Time2, 4, -1.25f, TrendLogStatus.Invalid, TrendLogStatusDetail.Inhibit },
                         new object[] { trend.TimeStamp, trend.ChId, trend.Value, trend.TrendLogStatus, trend.TrendLogStatusDetail });
            Assert.Equal(Time1, sram.lstTrendData[0].TimeStamp);

            Assert.Equal(2, sram.lstEventData.Count);
            EventData controller = sram.lstEventData[0];
            // A controller event carries only the header, so only its type, category and
            // description are checked.
            Assert.Equal((byte)ObjectTypes.CONTROLLER, controller.ObjectType);
            Assert.Equal(Eventcatagory.CATEGORY_OPERATIONS, controller.EventCatagory);
            Assert.Equal(Events.COB_FACTORY_CHANGE, controller.EventDesriptionID);
            EventData input = sram.lstEventData[1];
            Assert.Equal(Time2, input.TimeStamp);
            Assert.Equal(17, input.ObjectID);
            Assert.Equal(Eventcatagory.CATEGORY_ALARMS, input.EventCatagory);
            Assert.Equal(Events.OBJECT_INPUT_STATUS, input.EventDesriptionID);
            // The tag comes back as LocationTag, and the empty second text of an alarm record
            // comes back as CustomName.
            Assert.Equal("Boiler room", input.LocationTag);
            Assert.Equal(string.Empty, input.CustomName);
        }

        [Fact]
        public void BlankSramStartsWithAnEmptyDataArea()
        {
            // A zero is written over the first 8 bytes of the raw area so the SRAM looks blank.
            // Single then proves that opening started an empty data area holding just the one new
            // trend.
            IntPtr start = SRAMAccess.SRAMGetPointer(SRAMAccess.SRAMOpen("RAM0:"));
            Marshal.Copy(new long[] { 0 }, 0, start, 1);
            SRAMAccess sram = SRAMAccess.Instance;
            sram.OpenSRAM(false);
            sram.SRAMFull = false;
            Assert.True(sram.WriteData(DataPointTrendControl.CreateTrendPoint(Time1, 2, 7f, TrendLogStatus.Valid, TrendLogStatusDetail.None)));
            Assert.Equal(IoDSErrors.SUCCESS, sram.ReadSRAMData());
            Assert.Equal(2, sram.lstTrendData.Single().ChId);
        }

        [Fact]
        public void FullMainAreaSendsRecordsToReservedAreaUntilMoved()
        {
            SRAMAccess sram = EmptySram();
            // The filler leaves too little room for a trend record, so the next write returns
            // false and sets SRAMFull.
            Assert.True(sram.WriteData(new List<byte>(new byte[SRAMAccess.SRAMSize - 18 - 10])));
            List<byte> trend = DataPointTrendControl.CreateTrendPoint(Time1, 9, 1f, TrendLogStatus.Valid, TrendLogStatusDetail.None);
            Assert.False(sram.WriteData(trend));
            Assert.True(sram.SRAMFull);

            // The refused trend is written again and now succeeds, going to the reserved area.
            // After the move, trends 9 and 10 read back in order.
            Assert.True(sram.WriteData(trend));
            Assert.True(sram.WriteData(DataPointTrendControl.CreateTrendPoint(Time2, 10, 2f, TrendLogStatus.Valid, TrendLogStatusDetail.None)));
            sram.MoveDataFromReservedArea();

            Assert.Equal(IoDSErrors.SUCCESS, sram.ReadSRAMData());
            Assert.Equal(new[] { 9, 10 }, sram.lstTrendData.Select(t => t.ChId));
            // The flag is cleared so that later tests write to the main area.
            sram.SRAMFull = false;
        }

        [Fact]
        public void CorruptChecksumIsReportedAndRaisesTheSramFailEvent()
        {
            TestHost.StartCoreServices();
            LinkComponents.IsSRAMFail = false;
            SRAMAccess sram = EmptySram();
            sram.WriteData(DataPointTrendControl.CreateTrendPoint(Time1, 1, 5f, TrendLogStatus.Valid, TrendLogStatusDetail.None));
            IntPtr start = SRAMAccess.SRAMGetPointer(SRAMAccess.SRAMOpen("RAM0:"));
            // Inverts one stored byte so that the checksum no longer matches.
            Marshal.WriteByte(start, 8, (byte)(Marshal.ReadByte(start, 8) ^ 0xFF));
            int eventsBefore = ((ICollection)TestHost.Property(LinkComponents.CobDataServer, "Events")).Count;

            Assert.Equal(IoDSErrors.SRAM_INVALID_CHECKSUM, sram.ReadSRAMData());
            Assert.True(LinkComponents.IsSRAMFail);
            Assert.Equal(eventsBefore + 1, ((ICollection)TestHost.Property(LinkComponents.CobDataServer, "Events")).Count);
            // After the failed read the SRAM holds one COB_SYSTEM_SRAM_FAIL event, so a second
            // read succeeds and finds only that record.
            Assert.Equal(IoDSErrors.SUCCESS, sram.ReadSRAMData());
            Assert.Equal(Events.COB_SYSTEM_SRAM_FAIL, sram.lstEventData.Single().EventDesriptionID);
            LinkComponents.IsSRAMFail = false;
        }

        [Fact]
        public void TimestampReadsBackAsWritten()
        {
            SRAMAccess sram = EmptySram();
            DateTime before = DateTime.Now;
            Assert.True(sram.WriteTimestamp());
            DateTime stored;
            Assert.True(sram.ReadTimestamp(out stored));
            // The stored time must fall between the moments taken just before and just after the
            // write.
            Assert.InRange(stored, before, DateTime.Now);
        }

        [Fact]
        public void RamBufferKeepsTrendsAndRefusesRecordPastItsEnd()
        {
            RAMAccess ram = RAMAccess.Instance;
            Assert.True(ram.WriteData(DataPointTrendControl.CreateTrendPoint(Time1, 5, 3.5f, TrendLogStatus.Valid, TrendLogStatusDetail.None)));
            Assert.True(ram.WriteData(DataPointTrendControl.CreateTrendPoint(Time2, 6, 4.5f, TrendLogStatus.Invalid, TrendLogStatusDetail.Fault)));
            // The filler is one byte too large for the space left, so it is refused.
            Assert.False(ram.WriteData(new List<byte>(new byte[RAMAccess.SRAMSize - 8 - 32 + 1])));
            // A later trend is refused as well, and the read below holds only the first two.
            Assert.False(ram.WriteData(DataPointTrendControl.CreateTrendPoint(Time2, 7, 5.5f, TrendLogStatus.Valid, TrendLogStatusDetail.None)));

            // The RAM read reports NOERROR, where the SRAM read reports SUCCESS.
            Assert.Equal(IoDSErrors.NOERROR, ram.ReadRAMData());
            Assert.Equal(new[] { 5, 6 }, ram.lstTrendData.Select(t => t.ChId));
            Assert.Equal(new[] { 3.5f, 4.5f }, ram.lstTrendData.Select(t => t.Value));
            Assert.Equal(TrendLogStatusDetail.Fault, ram.lstTrendData[1].TrendLogStatusDetail);
        }
    }
}
