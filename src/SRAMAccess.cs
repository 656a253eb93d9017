/*
 * Maps a battery-backed SRAM region through the native sramsdk.dll and keeps an append-only byte
 * log of trend and event records in it, with a small reserved area that takes records once the
 * main area is full. The main area holds an 8-byte write index at offset 0, a 2-byte CRC at offset
 * 8, an 8-byte timestamp at offset 10 and records from offset 18. The reserved area at offset
 * 128000 has its own 8-byte index and records from its offset 8. OpenSRAM must run first, because
 * every other member uses the pointers and indexes it sets. WriteData appends records and
 * ReadSRAMData parses the main area back into the two public lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// One shared instance per process, reached through Instance. currentIndex and
    /// reservedAreaCurrentIndex are held in memory and are only written back to SRAM by
    /// UpdateCurrentIndex, MoveDataFromReservedArea and OpenSRAM.
    /// </summary>
    public class SRAMAccess : IDisposable
    {
        /// <summary>
        /// Exclusive end offset of the main record area. A write is accepted while its last byte
        /// ends at or before this offset.
        /// </summary>
        public const long SRAMSize = 127982;
        /// <summary>
        /// Byte offset of the reserved area from StartAddress. It lies past SRAMSize, so the two
        /// areas do not overlap.
        /// </summary>
        public const long SRAM_RESERVED_AREA_OFFSET = 128000;
        /// <summary>
        /// Within the reserved area, bytes 0 to 7 hold its index and records start at offset 8.
        /// </summary>
        private const int START_DATA_INDEX_RESERVED_AREA = 8;
        /// <summary>
        /// Main records start after the 8-byte index, the 2-byte checksum and the 8-byte timestamp,
        /// which gives 8 + 2 + 8 = 18.
        /// </summary>
        private const int START_DATA_INDEX = 18;
        /// <summary>
        /// The checksum takes two bytes (offsets 8 and 9), directly after the 8-byte main index.
        /// </summary>
        private const int CHECKSUM_INDEX = 8;
        /// <summary>
        /// Eight bytes of DateTime ticks at offsets 10 to 17, just before START_DATA_INDEX. The CRC
        /// does not cover them.
        /// </summary>
        private const int TIMESTAMP_INDEX = 10;
        /// <summary>
        /// Exclusive end offset of the reserved area, measured from reservedAreaStartAddress.
        /// </summary>
        private const long SRAMSizeReservedArea = 3072;
        /// <summary>
        /// Offset from StartAddress where the next main record goes. It stays between
        /// START_DATA_INDEX and SRAMSize.
        /// </summary>
        private Int64 currentIndex = 0;
        /// <summary>
        /// volatile so the double-checked read in Instance sees a fully built object.
        /// </summary>
        private static volatile SRAMAccess instance;
        private IntPtr StartAddress;
        private IntPtr SRAMHandle;
        /// <summary>
        /// Public, so callers can lock the same object that guards the singleton creation,
        /// MoveDataFromReservedArea and the parsing in ReadSRAMData.
        /// </summary>
        public static object syncRoot = new object();
        /// <summary>
        /// Filled by ReadSRAMData. Each call clears this list and then refills it.
        /// </summary>
        public List<EventData> lstEventData = null;
        public List<ChannelTrendValues> lstTrendData = null;
        /// <summary>
        /// When true, WriteData and UpdateCurrentIndex use the reserved area instead of the main
        /// area.
        /// </summary>
        private bool isSRAMFull = false;

        //For Reserved Area
        private Int64 reservedAreaCurrentIndex = 0;
        /// <summary>
        /// Computed in OpenSRAM as StartAddress + SRAM_RESERVED_AREA_OFFSET.
        /// </summary>
        private IntPtr reservedAreaStartAddress;
        /// <summary>
        /// Holds the event being decoded during ReadSRAMData. It is reset to null when parsing
        /// ends.
        /// </summary>
        private EventData evtValue=null;

        /// <summary>
        /// Native access to the SRAM device: open a handle, map it to a pointer, then unmap and
        /// close in the reverse order.
        /// </summary>
        [DllImport("sramsdk.dll")]
        public static extern IntPtr SRAMOpen(string deviceName);

        [DllImport("sramsdk.dll")]
        public static extern bool SRAMClose(IntPtr deviceName);

        [DllImport("sramsdk.dll")]
        public static extern IntPtr SRAMGetPointer(IntPtr deviceName);

        [DllImport("sramsdk.dll")]
        public static extern bool SRAMFreePointer(IntPtr deviceName, IntPtr baseAddress);

        /// <summary>
        /// Used only to add memory figures to the log when UpdateCurrentIndex fails.
        /// </summary>
        [DllImport("Coredll.dll")]
        public static extern void GlobalMemoryStatus(ref MEMORYSTATUS status);
       
        /// <summary>
        /// Private so that Instance is the only way to create the object.
        /// </summary>
        private SRAMAccess()
        {
            lstEventData = new List<EventData>();
            lstTrendData = new List<ChannelTrendValues>();
        }

        /// <summary>
        /// The setter does not persist anything. Only the next WriteData or UpdateCurrentIndex call
        /// acts on the new value.
        /// </summary>
        public bool SRAMFull
        {
            get
            {
                return isSRAMFull;
            }
            set
            {
                isSRAMFull = value;
            }
        }

        /// <summary>
        /// Double-checked locking: the inner null check stops two threads that both saw null from
        /// each creating an instance.
        /// </summary>
        public static SRAMAccess Instance
        {
            get 
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new SRAMAccess();
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Set by WriteData when even the reserved area cannot take a record, and cleared by
        /// MoveDataFromReservedArea. While it is true, UpdateCurrentIndex persists neither index.
        /// </summary>
        public bool SRAMOverFlow
        {
            get;
            set;
        }

        /// <summary>
        /// SRAMState true tells the class the main area is already full, so the stored reserved
        /// index is kept and isSRAMFull is set. False empties the reserved area and leaves
        /// isSRAMFull unchanged. Failures are logged and swallowed, so the caller gets no signal
        /// that the pointers were not set.
        /// </summary>
        public void OpenSRAM(bool SRAMState)
        {
            // Single-element buffer used for 8-byte transfers through Marshal.Copy.
            long[] currIndex = { 0 };
            try
            {
                SRAMHandle = SRAMOpen("RAM0:");
                //get the pointer of Start offset of SRAM
                StartAddress = SRAMGetPointer(SRAMHandle);
                // Reads the persisted main index from offset 0 of the mapped SRAM.
                Marshal.Copy(StartAddress, currIndex, 0, 1);
                currentIndex = currIndex[0];

                // An index outside START_DATA_INDEX..SRAMSize (for example after SRAM loss, or 0 on
                // a blank SRAM) drops the main area back to empty. Earlier records are then treated
                // as gone.
                if ((currentIndex > SRAMSize) || (currentIndex < START_DATA_INDEX))
                    currentIndex = START_DATA_INDEX;

                // Reserved area Start Address Space following after COB Data Area
                reservedAreaStartAddress = new IntPtr(StartAddress.ToInt64() + SRAM_RESERVED_AREA_OFFSET);

                // The reserved area's address is always computed above, whichever branch runs, so
                // WriteData and UpdateCurrentIndex can use it later.
                if (SRAMState)//True
                {
                    // The reserved index gets the same range check as the main index: outside
                    // START_DATA_INDEX_RESERVED_AREA..SRAMSizeReservedArea the area is empty.
                    Marshal.Copy(reservedAreaStartAddress, currIndex, 0, 1);
                    reservedAreaCurrentIndex = currIndex[0];
                    if ((reservedAreaCurrentIndex > SRAMSizeReservedArea) || (reservedAreaCurrentIndex < START_DATA_INDEX_RESERVED_AREA))
                        reservedAreaCurrentIndex = START_DATA_INDEX_RESERVED_AREA;
                    isSRAMFull = SRAMState;

                }
                else
                {
                    // Writes 8 both to SRAM and to the field, so a restart with SRAMState false
                    // always leaves the reserved area empty.
                    currIndex[0] = START_DATA_INDEX_RESERVED_AREA;
                    Marshal.Copy(currIndex, 0, reservedAreaStartAddress, 1);
                    reservedAreaCurrentIndex = START_DATA_INDEX_RESERVED_AREA;
                }
      
            }
            catch (Exception e)
            {
                // The exception is logged together with the handle, pointer and index values and
                // is not rethrown.
                LinkTraceLog.WriteLine("SRAMHandle:" + SRAMHandle.ToString());
                LinkTraceLog.WriteLine("StartAddress:" + StartAddress.ToString());
                LinkTraceLog.WriteLine("currentIndex:" + currentIndex.ToString());
                LinkTraceLog.WriteLine("currIndex[0]:" + currIndex[0].ToString());

                LinkTraceLog.WriteLine("SRAMAccess.OpenSRAM:" + e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// Description : Ram close function
        /// </summary>
        public void CloseSRAM()
        {
            try
            {
                // The index is persisted first, while StartAddress is still the pointer obtained
                // in OpenSRAM, and only then is the mapping freed and the handle closed.
                UpdateCurrentIndex();
                SRAMFreePointer(SRAMHandle, StartAddress);
                SRAMClose(SRAMHandle);
            }
            catch (Exception e)
            {
                LinkTraceLog.WriteLine("SRAMHandle:" + SRAMHandle.ToString());
                LinkTraceLog.WriteLine("StartAddress:" + StartAddress.ToString());
                LinkTraceLog.WriteLine("currentIndex:" + currentIndex.ToString());

                LinkTraceLog.WriteLine("SRAMAccess.CloseSRAM:" + e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// Writes exactly one in-memory index back to SRAM: the main index while the main area is
        /// in use, otherwise the reserved index unless overflow is set. It is called before reads
        /// and moves so that SRAM matches the in-memory state.
        /// </summary>
        public void UpdateCurrentIndex()
        {
            List<Int64> lstCurrIndex = new List<Int64>();
            try
            {
                // Marshal.Copy with count 1 writes one 8-byte long at the area's offset 0.
                if (!SRAMFull)
                {
                    lstCurrIndex.Add(currentIndex);
                    Marshal.Copy(lstCurrIndex.ToArray(), 0, StartAddress, 1);
                }
                else if (!SRAMOverFlow)
                {
                    lstCurrIndex.Add(reservedAreaCurrentIndex);
                    Marshal.Copy(lstCurrIndex.ToArray(), 0, reservedAreaStartAddress, 1);
                }
            }
            catch (Exception e)
            {
                LinkTraceLog.WriteLine("SRAMAccess.UpdateCurrentIndex:" + e.Message + e.StackTrace);
                LinkTraceLog.WriteLine("SRAMHandle:" + SRAMHandle.ToString());
                LinkTraceLog.WriteLine("StartAddress:" + StartAddress.ToString());
                LinkTraceLog.WriteLine("currentIndex:" + currentIndex.ToString());
                LinkTraceLog.WriteLine("currIndex[0]:" + lstCurrIndex[0].ToString());

                // On failure the system memory figures are also logged, next to the handle,
                // pointer and index values.
                MEMORYSTATUS memStatus = new MEMORYSTATUS();
                GlobalMemoryStatus(ref memStatus);

                LinkTraceLog.WriteLine("dwLength:" + memStatus.dwLength);
                LinkTraceLog.WriteLine("dwMemoryLoad:" + memStatus.dwMemoryLoad);
                LinkTraceLog.WriteLine("dwTotalPhys:" + memStatus.dwTotalPhys);
                LinkTraceLog.WriteLine("dwAvailPhys:" + memStatus.dwAvailPhys);
                LinkTraceLog.WriteLine("dwTotalPageFile:" + memStatus.dwTotalPageFile);
                LinkTraceLog.WriteLine("dwAvailPageFile:" + memStatus.dwAvailPageFile);
                LinkTraceLog.WriteLine("dwTotalVirtual:" + memStatus.dwTotalVirtual);
                LinkTraceLog.WriteLine("dwAvailVirtual:" + memStatus.dwAvailVirtual);
            }
        }

        /// <summary>
        /// Copies the reserved area's records to the start of the main area, which replaces
        /// whatever the main area held. The reserved area is then emptied, the overflow flag
        /// cleared and the checksum recomputed, all under syncRoot. SRAMFull is not changed here.
        /// </summary>
        public void MoveDataFromReservedArea()
        {
            IntPtr readPointer;
            // Large enough for the reserved area's largest possible content, 3072 − 8 = 3064
            // bytes.
            byte[] data = new byte[SRAMSizeReservedArea];
            long reservedAreaDataLength = 0;
            try
            {
                lock (syncRoot)
                {
                    // Persists the pending index before moving data, so SRAM matches the in-memory
                    // state.
                    UpdateCurrentIndex();
                    //Copy Reserved area data
                    readPointer = new IntPtr(reservedAreaStartAddress.ToInt64() + START_DATA_INDEX_RESERVED_AREA);
                    // Example: a reserved index of 508 means 500 record bytes at reserved offsets
                    // 8 to 507.
                    reservedAreaDataLength = reservedAreaCurrentIndex - START_DATA_INDEX_RESERVED_AREA ;
                    Marshal.Copy(readPointer, data, 0, (int)reservedAreaDataLength);
                    //Write the reserved area data to SRAM
                    currentIndex = START_DATA_INDEX;
                    // The main area is rewritten from offset 18, so records already there are
                    // overwritten, and currentIndex ends at 18 + the moved length.
                    readPointer = new IntPtr(StartAddress.ToInt64() + currentIndex);
                    Marshal.Copy(data, 0, readPointer, (int)reservedAreaDataLength);
                    currentIndex = currentIndex + reservedAreaDataLength;
                    //Reset Reserved Area and SRAMover flow flag
                    Marshal.Copy(new long[]{START_DATA_INDEX_RESERVED_AREA},0, reservedAreaStartAddress, 1);
                    // The reserved index is reset both in SRAM and in the field so that the two
                    // agree.
                    reservedAreaCurrentIndex = START_DATA_INDEX_RESERVED_AREA;
                    SRAMOverFlow = false;
                    // Persists whichever index SRAMFull selects. After that the CRC is rebuilt
                    // over the moved records.
                    UpdateCurrentIndex();
                    WriteCheckSum(CalculateCheckSum());
                }
            }
            catch (Exception e)
            {
                LinkTraceLog.WriteLine("SRAMAccess.MoveDataFromReservedArea:" + e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// Parses every record from offset 18 up to currentIndex into lstTrendData and
        /// lstEventData, and returns SUCCESS, SRAM_INVALID_CHECKSUM or SRAM_READ_FAIL. Only the
        /// main area is read. Records parsed before an exception stay in the lists.
        /// </summary>
        public IoDSErrors ReadSRAMData()
        {
            IntPtr readPointer;
            UInt16 length = 0;
            // A length prefix is one byte, so 255 bytes always fit the longest string field.
            byte[] data = new byte[255];
            IoDSErrors status = IoDSErrors.SRAM_READ_FAIL;

            try
            {
                // The CRC is computed before the lock is taken, from the current in-memory index.
                byte[] checkSum = CalculateCheckSum();
                byte[] readchecksum = ReadCheckSum();

                //Added for invalid data after date reset
                bool dateReset = (DateTime.Now <= new DateTime(2006, 1, 1, 12, 30, 0));
                // A checksum mismatch is ignored when the system clock is at or before the fixed
                // moment in the check above. Otherwise it raises the SRAM fail alarm and stops
                // before any parsing.
                if (!checkSum.SequenceEqual(readchecksum) && !dateReset)
                {
                    UpdateSRAMFlag("Invalid checksum in read SRAM");
                    return IoDSErrors.SRAM_INVALID_CHECKSUM;
                }
                // The lists are cleared and refilled while holding syncRoot.
                lock (syncRoot)
                {
                    UpdateCurrentIndex();
                    readPointer = new IntPtr(StartAddress.ToInt64() + START_DATA_INDEX);
                    lstEventData.Clear();
                    lstTrendData.Clear();

                    // When currentIndex is 18 the area is empty, the lists stay cleared and the
                    // result is SUCCESS.
                    if (currentIndex > START_DATA_INDEX)
                    {
                        Int64 leftIndex = currentIndex - START_DATA_INDEX;
                        // leftIndex counts down by every byte consumed. The loop stops once it
                        // reaches zero or below, and a record that runs past currentIndex is still
                        // read in full.
                        while (leftIndex > 0)
                        {
                            byte[] tempLogType = new byte[1];
                            Marshal.Copy(readPointer, tempLogType, 0, 1);
                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                            leftIndex = leftIndex - 1;

                            // The first byte of each record is its SRAMDataType. A value that matches
                            // neither case consumes only this byte and the next byte is read as a
                            // new type.
                            switch (tempLogType[0])
                            {
                                // Trend layout: 8-byte ticks, 1-byte channel id, 4-byte float
                                // value, 1 status byte and 1 detail byte. With the type byte that
                                // makes 16 bytes, so 160 bytes of data hold 10 trend records.
                                case (byte)SRAMDataType.Trend:
                                    ChannelTrendValues trendLog = new ChannelTrendValues();
                                    long[] tempDate = new long[1];
                                    Marshal.Copy(readPointer, tempDate, 0, 1);
                                    readPointer = new IntPtr(readPointer.ToInt64() + 8);
                                    leftIndex = leftIndex - 8;

                                    // The stored long is used as DateTime ticks, matching the tick
                                    // format WriteTimestamp stores.
                                    trendLog.TimeStamp = new DateTime(tempDate[0]);
                                    byte[] tempArray = new byte[1];
                                    Marshal.Copy(readPointer, tempArray, 0, 1);
                                    readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                    leftIndex = leftIndex - 1;
                                    trendLog.ChId = tempArray[0];

                                    float[] tempValue = new float[1];
                                    Marshal.Copy(readPointer, tempValue, 0, 1);
                                    readPointer = new IntPtr(readPointer.ToInt64() + 4);
                                    leftIndex = leftIndex - 4;
                                    trendLog.Value = tempValue[0];

                                    Marshal.Copy(readPointer, tempArray, 0, 1);
                                    readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                    leftIndex = leftIndex - 1;
                                    trendLog.TrendLogStatus = (TrendLogStatus)tempArray[0];

                                    Marshal.Copy(readPointer, tempArray, 0, 1);
                                    readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                    leftIndex = leftIndex - 1;
                                    trendLog.TrendLogStatusDetail = (TrendLogStatusDetail)tempArray[0];

                                    this.lstTrendData.Add(trendLog);
                                    break;
                                // Event layout: 8-byte ticks, then a 1-byte object type. The
                                // object type selects which fields follow.
                                case (byte)SRAMDataType.Event:
                                    evtValue = new EventData();
                                    long[] dateStampFromStore = new long[1];
                                    Marshal.Copy(readPointer, dateStampFromStore, 0, 1);
                                    readPointer = new IntPtr(readPointer.ToInt64() + 8);
                                    leftIndex = leftIndex - 8;

                                    evtValue.TimeStamp = new DateTime(dateStampFromStore[0]);
                                    byte[] tempObjectType = new byte[1];
                                    Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                    readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                    leftIndex = leftIndex - 1;
                                    evtValue.ObjectType = tempObjectType[0];
                                    switch ((ObjectTypes)evtValue.ObjectType)
                                    {
                                        // The analog and digital channel objects share one layout:
                                        // object id, channel type, category, a 2-byte description
                                        // id, then a length-prefixed location tag.
                                        case ObjectTypes.LINKAI_OBJECT:
                                        case ObjectTypes.LINKAO_OBJECT:
                                        case ObjectTypes.LINKDI_OBJECT:
                                            //Object id
                                            Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;
                                            evtValue.ObjectID = tempObjectType[0];

                                            //Channel type
                                            Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;
                                            evtValue.ChannelType = (ChannelTypes)tempObjectType[0];

                                            //Event catagory
                                            Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;
                                            evtValue.EventCatagory = (Eventcatagory)tempObjectType[0];

                                            //Event description id
                                            short[] descid = new short[1];
                                            Marshal.Copy(readPointer, descid, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 2);
                                            leftIndex = leftIndex - 2;
                                            evtValue.EventDesriptionID = (UInt16)descid[0];

                                            //Description tag
                                            Marshal.Copy(readPointer, tempLogType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;

                                            // The length counts bytes, not characters. Unicode
                                            // here is UTF-16, so a length of 4 decodes to two
                                            // characters.
                                            length = tempLogType[0];

                                            if (length > 0)
                                            {
                                                Marshal.Copy(readPointer, data, 0, length);
                                                readPointer = new IntPtr(readPointer.ToInt64() + length);
                                                leftIndex = leftIndex - length;
                                                evtValue.LocationTag = Encoding.Unicode.GetString(data, 0, length);
                                            }
                                            else
                                                evtValue.LocationTag = string.Empty;
                                            // Only change-of-state and alarm events carry a second
                                            // length-prefixed string, the custom name.
                                            if (evtValue.EventCatagory == Eventcatagory.CATEGORY_CHANGEOFSTATE || evtValue.EventCatagory == Eventcatagory.CATEGORY_ALARMS)
                                            {
                                                //Custom name
                                                Marshal.Copy(readPointer, tempLogType, 0, 1);
                                                readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                                leftIndex = leftIndex - 1;
                                                length = tempLogType[0];

                                                if (length > 0)
                                                {
                                                    byte[] customName = new byte[255];
                                                    Marshal.Copy(readPointer, customName, 0, length);
                                                    readPointer = new IntPtr(readPointer.ToInt64() + length);
                                                    leftIndex = leftIndex - length;
                                                    evtValue.CustomName = Encoding.Unicode.GetString(customName, 0, length);
                                                }
                                                else
                                                    evtValue.CustomName = string.Empty;
                                            }
                                            // A failed calibration event adds a 4-byte float after
                                            // the strings. It is decoded with BitConverter in the
                                            // platform's byte order.
                                            switch (evtValue.EventDesriptionID)
                                            {
                                                //For Calibration Log
                                                case Events.COB_CAL_FAILED:
                                                    byte[] calValue = new byte[4];
                                                    Marshal.Copy(readPointer, calValue, 0, 4);
                                                    readPointer = new IntPtr(readPointer.ToInt64() + 4);
                                                    leftIndex = leftIndex - 4;
                                                    evtValue.Data = BitConverter.ToSingle(calValue, 0);
                                                    break;
                                            }
                                            break;
                                        // IO connection events hold the category and a 2-byte
                                        // description id. The extra fields that follow depend on
                                        // both of them.
                                        case ObjectTypes.IO_CONNECTION_OBJECT:
                                            Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;
                                            evtValue.EventCatagory = (Eventcatagory)tempObjectType[0];

                                            short[] eventDecriptionId = new short[1];
                                            Marshal.Copy(readPointer, eventDecriptionId, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 2);
                                            leftIndex = leftIndex - 2;
                                            evtValue.EventDesriptionID = (UInt16)eventDecriptionId[0];

                                            // For the listed alarm ids these follow: object id,
                                            // one data byte and a length-prefixed tag. The tag is
                                            // left unset when the length is 0. Other alarm ids
                                            // carry nothing more.
                                            if (evtValue.EventCatagory == Eventcatagory.CATEGORY_ALARMS)
                                            {
                                                switch (evtValue.EventDesriptionID)
                                                {
                                                    case Events.INTERNAL_COMM_NA:
                                                    case Events.INTERNAL_COMM_LOST:
                                                    case Events.EXTERNAL_COMM_FAIL:
                                                    case Events.EXTERNAL_COMM_BACK:
                                                    case Events.INTERNAL_COMM_NA_RECOVERED:
                                                    case Events.INTERNAL_COMM_NA_LOST:
                                                    case Events.OBJECT_INPUT_STATUS:
                                                    case Events.OBJECT_INPUT_STATUS_RECOVERED:
                                                    case Events.OBJECT_INPUT_DISABLED:
                                                        //Object id
                                                        Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                                        readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                                        leftIndex = leftIndex - 1;
                                                        evtValue.ObjectID = tempObjectType[0];

                                                        Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                                        readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                                        leftIndex = leftIndex - 1;
                                                        evtValue.Data = tempObjectType[0];

                                                        byte lengths = 0;
                                                        Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                                        readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                                        leftIndex = leftIndex - 1;
                                                        lengths = tempObjectType[0];
                                                        if (lengths > 0)
                                                        {
                                                            Marshal.Copy(readPointer, data, 0, lengths);
                                                            readPointer = new IntPtr(readPointer.ToInt64() + lengths);
                                                            leftIndex = leftIndex - lengths;
                                                            evtValue.LocationTag = Encoding.Unicode.GetString(data, 0, lengths);
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            else if (evtValue.EventCatagory == Eventcatagory.CATEGORY_OPERATIONS)
                                            {
                                                // For operations, the settings-change ids carry a
                                                // length-prefixed string. Other ids have no payload.
                                                switch (evtValue.EventDesriptionID)
                                                {
                                                    case Events.COB_SETTINGS_USER_CHANGE:
                                                    case Events.COB_SETTINGS_ENGINEERING_CHANGE:
                                                    case Events.COB_SETTINGS_ADMIN_CHANGE:
                                                    case Events.COB_SETTINGS_WIFI_USER_CHANGE:
                                                    case Events.COB_SETTINGS_WIFI_ADMIN_CHANGE:
                                                    case Events.COB_SETTINGS_WIFI_ENGINEERING_CHANGE:
                                                        Marshal.Copy(readPointer, tempLogType, 0, 1);
                                                        readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                                        leftIndex = leftIndex - 1;
                                                        length = tempLogType[0];

                                                        if (length > 0)
                                                        {
                                                            byte[] tempOldCredentials = new byte[255];
                                                            Marshal.Copy(readPointer, tempOldCredentials, 0, length);
                                                            readPointer = new IntPtr(readPointer.ToInt64() + length);
                                                            leftIndex = leftIndex - length;

                                                            // The settings-change string is passed through
                                                            // CredentialsEncryptionUtility.Decrypt before being
                                                            // stored in Data. The calibration and factory cases
                                                            // below store it as read.
                                                            evtValue.Data = CredentialsEncryptionUtility.Decrypt(Encoding.Unicode.GetString(tempOldCredentials, 0, length));
                                                        }
                                                        else
                                                            evtValue.Data = string.Empty;
                                                        break;
                                                    case Events.COB_CAL_USER_CHANGE:
                                                    case Events.COB_CAL_ENGINEERING_CHANGE:
                                                    case Events.COB_CAL_ADMIN_CHANGE:
                                                    case Events.COB_FACTORY_CHANGE:
                                                        Marshal.Copy(readPointer, tempLogType, 0, 1);
                                                        readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                                        leftIndex = leftIndex - 1;
                                                        length = tempLogType[0];

                                                        if (length > 0)
                                                        {
                                                            byte[] tempOldCredentials = new byte[255];
                                                            Marshal.Copy(readPointer, tempOldCredentials, 0, length);
                                                            readPointer = new IntPtr(readPointer.ToInt64() + length);
                                                            leftIndex = leftIndex - length;

                                                            evtValue.Data = Encoding.Unicode.GetString(tempOldCredentials, 0, length);
                                                        }
                                                        else
                                                        {
                                                            evtValue.Data = string.Empty;
                                                        }
                                                        break;

                                                }
                                            }
                                            break;
                                        // Controller events carry only the category and the 2-byte
                                        // description id.
                                        case ObjectTypes.CONTROLLER:
                                            Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;
                                            evtValue.EventCatagory = (Eventcatagory)tempObjectType[0];

                                            short[] evntResourceId = new short[1];
                                            Marshal.Copy(readPointer, evntResourceId, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 2);
                                            leftIndex = leftIndex - 2;
                                            evtValue.EventDesriptionID = (UInt16)evntResourceId[0];
                                            break;
                                        // Network events are laid out like controller events, plus
                                        // a length-prefixed location tag.
                                        case ObjectTypes.NETWORK_OBJECT:
                                            Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;
                                            evtValue.EventCatagory = (Eventcatagory)tempObjectType[0];

                                            short[] evntRescId = new short[1];
                                            Marshal.Copy(readPointer, evntRescId, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 2);
                                            leftIndex = leftIndex - 2;
                                            evtValue.EventDesriptionID = (UInt16)evntRescId[0];

                                            Marshal.Copy(readPointer, tempLogType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;

                                            length = tempLogType[0];

                                            if (length > 0)
                                            {
                                                Marshal.Copy(readPointer, data, 0, length);
                                                readPointer = new IntPtr(readPointer.ToInt64() + length);
                                                leftIndex = leftIndex - length;
                                                evtValue.LocationTag = Encoding.Unicode.GetString(data, 0, length);
                                            }
                                            else
                                                evtValue.LocationTag = string.Empty;
                                            break;
                                        // Any other object type is read as object id, category and
                                        // a 2-byte description id.
                                        default:
                                            //Object id
                                            Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;
                                            evtValue.ObjectID = tempObjectType[0];

                                            //Event catagory
                                            Marshal.Copy(readPointer, tempObjectType, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 1);
                                            leftIndex = leftIndex - 1;
                                            evtValue.EventCatagory = (Eventcatagory)tempObjectType[0];

                                            short[] eventDId = new short[1];
                                            Marshal.Copy(readPointer, eventDId, 0, 1);
                                            readPointer = new IntPtr(readPointer.ToInt64() + 2);
                                            leftIndex = leftIndex - 2;
                                            evtValue.EventDesriptionID = (UInt16)eventDId[0];
                                            break;
                                    }
                                    // Every event record is added, whether or not its description
                                    // id matched a case above.
                                    this.lstEventData.Add(evtValue);
                                    break;
                            }
                        }
                    }
                    // Clears the shared working field, so no decoded event object is kept between
                    // calls.
                    this.evtValue = null;
                }
                // Reached only after the whole area has been parsed without an exception.
                status=IoDSErrors.SUCCESS;
            }
            catch (ArgumentOutOfRangeException de)
            {
                // Each exception type ends the same way: it is logged and the result is
                // SRAM_READ_FAIL.
                LinkTraceLog.WriteLine("SRAMAccess.ReadSRAMData", de.Message);
                status =IoDSErrors.SRAM_READ_FAIL;
            }
            catch (ArgumentNullException de)
            {
                LinkTraceLog.WriteLine("SRAMAccess.ReadSRAMData", de.Message);
                status =IoDSErrors.SRAM_READ_FAIL;
            }
            catch (Exception de)
            {
                LinkTraceLog.WriteLine("SRAMAccess.ReadSRAMData", de.Message);
                status = IoDSErrors.SRAM_READ_FAIL;
            }            
            return status;
        }

        /// <summary>
        /// Appends one encoded record to the main area, or to the reserved area once SRAMFull is
        /// set. Each successful append is read back for verification and the CRC is rebuilt. It
        /// returns false when the record did not fit or the copy failed, and the indexes are not
        /// persisted here.
        /// </summary>
        public bool WriteData(List<byte> data)
        {
            bool status = true;
            try
            {
                IntPtr writePointer;
                if (!SRAMFull)
                {
                    // Example: with currentIndex 127980, a 2-byte record fits (127980 <= 127982 −
                    // 2) but a 10-byte record does not.
                    if (currentIndex <= (SRAMSize - data.Count))
                    {
                        writePointer = new IntPtr(StartAddress.ToInt64() + currentIndex);
                        Marshal.Copy(data.ToArray(), 0, writePointer, data.Count);
                        currentIndex = currentIndex + data.Count;

                        // The bytes just written are read back and compared. A mismatch raises the
                        // SRAM fail alarm, but the call still returns true.
                        byte[] byteArray = new byte[data.Count];
                        Marshal.Copy(writePointer, byteArray, 0, data.Count);
                        bool isEqual = data.SequenceEqual(byteArray);
                        if (!isEqual)
                        {
                            UpdateSRAMFlag("data mismatch in writeData function");
                        }

                        // The CRC covers only the main area, so it is rebuilt after every main
                        // write.
                        WriteCheckSum(CalculateCheckSum());
                    }
                    else
                    {
                        // The record that does not fit is not written anywhere. Only later calls
                        // go to the reserved area.
                        status = false;
                        SRAMFull = true;
                    }
                }
                else if (reservedAreaCurrentIndex <= (SRAMSizeReservedArea - data.Count))
                {
                    // The reserved index lies between 8 and 3072, and it is checked the same way
                    // as the main index.
                    writePointer = new IntPtr(reservedAreaStartAddress.ToInt64() + reservedAreaCurrentIndex);
                    Marshal.Copy(data.ToArray(), 0, writePointer, data.Count);
                    reservedAreaCurrentIndex = reservedAreaCurrentIndex + data.Count;

                    byte[] byteArray = new byte[data.Count];
                    Marshal.Copy(writePointer, byteArray, 0, data.Count);
                    bool isEqual = data.SequenceEqual(byteArray);
                    if (!isEqual)
                    {
                        UpdateSRAMFlag("data mismatch in writeData function");
                    }

                    // A reserved write leaves currentIndex unchanged, so this recomputed CRC
                    // matches the one already stored.
                    WriteCheckSum(CalculateCheckSum());
                }
                else
                {
                    // Overflow drops the record and stops UpdateCurrentIndex from persisting
                    // either index until MoveDataFromReservedArea clears the flag.
                    status = false;
                    SRAMOverFlow = true;
                    LinkTraceLog.WriteLine("Error: SRAM over flow");
                    LinkTraceLog.WriteLine("reservedAreaCurrentIndex:" + reservedAreaCurrentIndex.ToString());
                    LinkTraceLog.WriteLine("data.Count:" + data.Count.ToString());
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                LinkTraceLog.WriteLine("SRAMAccess.WriteData", e.Message);
                status = false;
            }
            catch (ArgumentNullException e)
            {
                LinkTraceLog.WriteLine("SRAMAccess.WriteData", e.Message);
                status = false;
            }
            catch (Exception e)
            {
                LinkTraceLog.WriteLine("SRAMAccess.WriteData", e.Message);
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Stores DateTime.Now ticks as 8 bytes at offset 10 and verifies them by reading them
        /// back.
        /// </summary>
        public bool WriteTimestamp()
        {
            bool status = false;
            try
            {
                IntPtr writePointer;
                List<byte> data = BitConverter.GetBytes(DateTime.Now.Ticks).ToList<byte>();
                writePointer = new IntPtr(StartAddress.ToInt64() + TIMESTAMP_INDEX);
                Marshal.Copy(data.ToArray(), 0, writePointer, data.Count);

                byte[] byteArray = new byte[data.Count];
                Marshal.Copy(writePointer, byteArray, 0, data.Count);
                bool isEqual = data.SequenceEqual(byteArray);
                if (!isEqual)
                {
                    UpdateSRAMFlag("data mismatch in writetimestamp function");
                }

                // true is returned after a verification mismatch as well. Only an exception leaves
                // it false.
                status = true;
            }
            catch (ArgumentOutOfRangeException e)
            {
                LinkTraceLog.WriteLine("SRAMAccess.WriteData", e.Message);
            }
            catch (ArgumentNullException e)
            {
                LinkTraceLog.WriteLine("SRAMAccess.WriteData", e.Message);
            }
            catch (Exception e)
            {
                LinkTraceLog.WriteLine("SRAMAccess.WriteTimestamp", e.Message);
            }

            return status;
        }

        /// <summary>
        /// Returns the ticks stored at offset 10 as a DateTime. If the read fails, dateTime keeps
        /// the current time and the method returns false.
        /// </summary>
        public bool ReadTimestamp(out DateTime dateTime)
        {
            // The out parameter must be assigned on every path, including the failure path.
            dateTime = DateTime.Now;
            IntPtr readPointer;
            bool status = false;
            try
            {
                readPointer = new IntPtr(StartAddress.ToInt64() + TIMESTAMP_INDEX);
                byte[] data = new byte[8];
                Marshal.Copy(readPointer, data, 0, 8);
                dateTime = new DateTime(BitConverter.ToInt64(data, 0));
                status = true;
            }
            catch (ArgumentOutOfRangeException ee)
            {
                LinkTraceLog.WriteLine("SRAMAccess.ReadTimestamp", ee.Message);
                status = false;
            }
            catch (ArgumentNullException ee)
            {
                 LinkTraceLog.WriteLine("SRAMAccess.ReadTimestamp", ee.Message);
                 status = false;
            }
            catch (Exception ee)
            {
                 LinkTraceLog.WriteLine("SRAMAccess.ReadTimestamp", ee.Message);
                 status = false;
            }
            return status;
        }

        //(true-SRAM fail); false : SRAM Not fail
        private void UpdateSRAMFlag(string strReason)
        {
            DateTime dt = DateTime.Now;
            // The global fail flag lets only the first failure raise the alarm. It is set before
            // the alarm is raised, so later calls skip the whole block.
            if (!LinkComponents.IsSRAMFail)
            {
                // Rewrites the stored CRC so it matches the current data, so the next comparison
                // against the stored checksum agrees.
                WriteCheckSum(CalculateCheckSum());
                LinkComponents.IsSRAMFail = true;
                LinkTraceLog.WriteLine("System SRAM failed due to " + strReason);

                CurrentAlarmData alarmdata = new CurrentAlarmData();
                alarmdata.DateTime = dt.Ticks;
                alarmdata.Alarmid = Events.COB_SYSTEM_SRAM_FAIL;
                alarmdata.AlarmValue = AlarmType.ALARM_ON;
                alarmdata.ObjectType = (byte)ObjectTypes.CONTROLLER;
                alarmdata.AcknowledgeValue = true;

                // The alarm goes to CobDataServer under the "CobEventDetails" key. The same event
                // is logged to SRAM only if the server accepts it.
                IDataProvider dataProvider = new DataProvider();
                dataProvider["CobEventDetails"] = alarmdata;
                bool status = LinkComponents.CobDataServer.AddCobEvent(dataProvider);

                dataProvider = null;
                if (status)
                {
                    List<byte> log = LogCOBEvents.CreateEvent(dt, ObjectTypes.CONTROLLER, 0, Eventcatagory.CATEGORY_ALARMS, Events.COB_SYSTEM_SRAM_FAIL, string.Empty);
                    LogCOBEvents.LogEventToSRAM(log);
                }

                
            }
        }

        /// <summary>
        /// Writes the first two bytes of checkSum at offset 8. The caller must pass at least two
        /// bytes.
        /// </summary>
        private void WriteCheckSum(byte[] checkSum)
        {
            IntPtr currentPointer = new IntPtr(StartAddress.ToInt64() + CHECKSUM_INDEX);
            Marshal.Copy(checkSum, 0, currentPointer, 2);
        }

        /// <summary>
        /// Computes the CRC of main-area bytes 18 to currentIndex − 1 and returns it as two bytes
        /// in the platform's byte order. The reserved area and the timestamp are not covered.
        /// </summary>
        private byte[] CalculateCheckSum()
        {
            byte[] checkSum = new byte[2];
            UInt16 crc = 0;

            IntPtr readPointer = new IntPtr(StartAddress.ToInt64() + START_DATA_INDEX);
            // An empty main area returns two zero bytes without calling CRC.
            if (currentIndex > START_DATA_INDEX)
            {
                Int64 length;
                length = currentIndex - START_DATA_INDEX;
                byte[] readData = new byte[length];

                Marshal.Copy(readPointer, readData, 0, (int)length);
                crc = CRC.ComputeChecksum(readData);
                checkSum = BitConverter.GetBytes(crc);
            }

            return checkSum;

        }

        //read checksum in SRAM
        private byte[] ReadCheckSum()
        {
            // Reads the two stored checksum bytes so ReadSRAMData can compare them with a freshly
            // computed CRC.
            byte[] data = new byte[2];
            IntPtr currentPointer;
            currentPointer = new IntPtr(StartAddress.ToInt64() + CHECKSUM_INDEX);
            Marshal.Copy(currentPointer, data, 0, 2);

            return data;
        }

        /// <summary>
        /// Releases the SRAM through CloseSRAM. CloseSRAM already logs its own failures, so this
        /// catch covers anything else.
        /// </summary>
        public void Dispose()
        {
            try
            {
                CloseSRAM();
            }
            catch (Exception exc)
            {
                LinkTraceLog.WriteLine("SRAMAccess.Dispose " + exc.Message + exc.StackTrace);
            }
        }
    }
}
