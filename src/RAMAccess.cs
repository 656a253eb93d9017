/*
 * A process-wide singleton byte buffer: callers append encoded trend and event records with
 * WriteData and later drain it with ReadRAMData. ReadRAMData parses every record into lstTrendData
 * and lstEventData, then rewinds the write position to just past the header. Writes and reads
 * share currentIndex and the SRAMFull flag. Once a write does not fit, later writes are refused
 * until ReadRAMData drains the buffer. LinkExtensions supplies the byte copy used for writing and
 * the typed reads used for decoding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
   /// <summary>
   /// Process-wide byte buffer that holds encoded trend and event records. The first 8 bytes are a
   /// length header and records are appended after it. Each record starts with a one-byte
   /// SRAMDataType tag. currentIndex is the next free offset, and ReadRAMData decodes everything
   /// between START_DATA_INDEX and currentIndex.
   /// </summary>
   public class RAMAccess:IDisposable
   {
       /// <summary>
       /// Guards creation of the singleton in Instance.
       /// </summary>
       public static object syncRoot = new object();
        const long MAX_SIZE = 65536;
        private static RAMAccess InstanceObject = null;
        /// <summary>
        /// WriteData accepts a record only if it ends at or before this offset, so the last two
        /// bytes of the MAX_SIZE array are never written.
        /// </summary>
        public const long SRAMSize = 65534; // 64K Byte dummy SRAM - 2 Byte
        const int START_DATA_INDEX = 8;//Reserving the 8 Byte for data length
        byte[] RAMByteArray;
        /// <summary>
        /// Only WriteData advances this. ReadRAMData and MoveDataFromReservedArea set it back to
        /// START_DATA_INDEX.
        /// </summary>
        long currentIndex;
        /// <summary>
        /// Base offset added to every address. It is set to 0 in the constructor and not changed
        /// elsewhere in this class.
        /// </summary>
        long StartAddress;
        /// <summary>
        /// ReadRAMData fills these lists and clears them at the start of each call, so they hold
        /// only the records decoded by the latest read.
        /// </summary>
        public List<EventData> lstEventData;
        public List<ChannelTrendValues> lstTrendData;
        /// <summary>
        /// Set when a write does not fit and cleared only by ReadRAMData. While it is set, every
        /// WriteData call is refused, even for a record small enough to fit.
        /// </summary>
        bool SRAMFull;
        /// <summary>
        /// Private, so the only instance comes from Instance. Writes a zero eight-byte header at
        /// offset 0 and then places the write position after it.
        /// </summary>
        private RAMAccess()
        {
            RAMByteArray = new byte[MAX_SIZE];
            currentIndex = 0;
            StartAddress = 0;
            RAMByteArray.CopyToRAM(BitConverter.GetBytes(currentIndex), 0, 0, 8);//first time write 8 byte that represents current length
            currentIndex = START_DATA_INDEX;
            lstEventData = new List<EventData>();
            lstTrendData = new List<ChannelTrendValues>();
        }
        /// <summary>
        /// Double-checked locking: the unlocked null test skips the lock once the instance exists,
        /// and the second test inside the lock stops two threads that both saw null from creating
        /// two instances.
        /// </summary>
        public static RAMAccess Instance
        {
            get
            {
                if (InstanceObject == null)
                {
                    lock (syncRoot)
                    {
                        if (InstanceObject == null)
                        {
                            InstanceObject = new RAMAccess();
                        }
                    }
                }
                return RAMAccess.InstanceObject;
            }

        }

        /// <summary>
        /// Walks the bytes between the header and currentIndex: it reads a one-byte tag, then the
        /// fields of that record type, and appends each decoded trend or event to its list. Returns
        /// NOERROR when every record decodes. Returns SRAMHealthFailure, and sets
        /// LinkComponents.IsSRAMFail, when an event record or the whole pass fails. An empty buffer
        /// returns NOERROR with empty lists.
        /// </summary>
        public IoDSErrors ReadRAMData()
        {
          
            long CurrentAddress;
            UInt16 length = 0;
            // Shared scratch buffer for location text. 255 bytes is the largest count a one-byte
            // length field can give.
            byte[] arrdata = new byte[255];
            IoDSErrors result = IoDSErrors.DataNoticeSetFailure;

            try
            {
                 // The decode and the reset of the write position both run under the
                 // SRAMAccess.syncRoot lock.
                 lock (SRAMAccess.syncRoot)
                 {
                CurrentAddress = StartAddress + START_DATA_INDEX; // index for converting RAM records
                lstEventData.Clear();
                lstTrendData.Clear();
                // With no records, the lists stay empty and SRAMFull and the write position are
                // left unchanged.
                if (currentIndex > START_DATA_INDEX)
                {
                    // tempLen counts the bytes still to decode. Each field read subtracts its
                    // size, so the loop ends when the read address reaches currentIndex. For
                    // example, one 16-byte trend record gives tempLen 16 and a single pass.
                    long tempLen = currentIndex - START_DATA_INDEX;
                    while (tempLen > 0)
                    {
                        byte[] arrtemp = new byte[1];
                        RAMByteArray.CopyFromRAM(CurrentAddress, arrtemp, 0, 1);
                        ++CurrentAddress;
                        --tempLen;
                        // A tag that matches neither Trend nor Event consumes only its own byte,
                        // and decoding continues at the next byte.
                        switch (arrtemp[0])
                        {
                            // Trend layout after the tag: 8-byte DateTime ticks, 1-byte channel
                            // id, 4-byte float value, 1-byte status and 1-byte status detail, 15
                            // bytes in all.
                            case (int)SRAMDataType.Trend:
                                ChannelTrendValues oTempTrend = new ChannelTrendValues();

                                #region Trend

                                long[] arrtimestamp = new long[1];
                                // The long overload reads 8 bytes. Ticks outside the DateTime
                                // range throw, and that ends the whole pass in the outer catch.
                                RAMByteArray.CopyFromRAM(CurrentAddress, arrtimestamp, 0, 1);
                                CurrentAddress = CurrentAddress + 8;
                                tempLen = tempLen - 8;
                                oTempTrend.TimeStamp = new DateTime(arrtimestamp[0]);
                                byte[] arrchID = new byte[1];
                                RAMByteArray.CopyFromRAM(CurrentAddress, arrchID, 0, 1);
                                ++CurrentAddress;
                                --tempLen;
                                oTempTrend.ChId = arrchID[0];
                                float[] arrdataValue = new float[1];
                                RAMByteArray.CopyFromRAM(CurrentAddress, arrdataValue, 0, 1);
                                CurrentAddress = CurrentAddress + 4;
                                tempLen = tempLen - 4;
                                oTempTrend.Value = arrdataValue[0];
                                // arrchID is reused as one-byte scratch for the two status fields.
                                RAMByteArray.CopyFromRAM(CurrentAddress, arrchID, 0, 1);
                                ++CurrentAddress;
                                --tempLen;
                                oTempTrend.TrendLogStatus = (TrendLogStatus)arrchID[0];
                                RAMByteArray.CopyFromRAM(CurrentAddress, arrchID, 0, 1);
                                ++CurrentAddress;
                                --tempLen;
                                oTempTrend.TrendLogStatusDetail = (TrendLogStatusDetail)arrchID[0];

                                lstTrendData.Add(oTempTrend);

                                #endregion

                                break;

                            // Event layout after the tag: 8-byte ticks and a 1-byte object type,
                            // then fields that depend on the object type. Failures here are caught
                            // per record, so the loop goes on to later records.
                            case (int)SRAMDataType.Event:
                                EventData oTempEvent = new EventData();
                                try
                                {
                                    #region Event
                                    long[] arrEventTimestamp = new long[1];
                                    RAMByteArray.CopyFromRAM(CurrentAddress, arrEventTimestamp, 0, 1);
                                    CurrentAddress = CurrentAddress + 8;
                                    tempLen = tempLen - 8;
                                    oTempEvent.TimeStamp = new DateTime(arrEventTimestamp[0]);

                                    byte[] arrobType = new byte[1];
                                    RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                    ++CurrentAddress;
                                    --tempLen;
                                    oTempEvent.ObjectType = arrobType[0];

                                    switch ((ObjectTypes)oTempEvent.ObjectType)
                                    {
                                        // Channel, workstation and datalogger events carry object
                                        // id, channel type and category (1 byte each), a 2-byte
                                        // description id, then a length-prefixed location tag.
                                        case ObjectTypes.Channel:
                                        case ObjectTypes.Workstation:
                                        case ObjectTypes.Datalogger:
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            oTempEvent.ObjectID = arrobType[0];

                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            oTempEvent.ChannelType = (ChannelTypes)arrobType[0];

                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            oTempEvent.EventCatagory = (Eventcatagory)arrobType[0];

                                            Int16[] arrChannelDescriptionId = new Int16[1];
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrChannelDescriptionId, 0, 1);
                                            CurrentAddress = CurrentAddress + 2;
                                            tempLen = tempLen - 2;
                                            // The 2-byte value is read as signed and then
                                            // reinterpreted, so bytes FF FF give -1 and then
                                            // 65535.
                                            oTempEvent.EventDesriptionID = (ushort)arrChannelDescriptionId[0];


                                            // Text fields are prefixed with their length in bytes,
                                            // not characters, and decoded as UTF-16, so a
                                            // 5-character tag has length 10. A length of zero
                                            // gives an empty string.
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrtemp, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            length = arrtemp[0];
                                            if (length > 0)
                                            {
                                                // arrdata is reused across records, but only the
                                                // first length bytes are decoded, so bytes left from
                                                // a longer earlier tag are not included.
                                                RAMByteArray.CopyFromRAM(CurrentAddress, arrdata, 0, length);
                                                CurrentAddress += length;
                                                tempLen = tempLen - length;
                                                oTempEvent.LocationTag = Encoding.Unicode.GetString(arrdata, 0, length);
                                            }
                                            else
                                            {
                                                oTempEvent.LocationTag = string.Empty;
                                            }

                                            #region customname

                                            // Custom categories add a second length-prefixed
                                            // string, the custom name, after the location tag.
                                            if (oTempEvent.EventCatagory == Eventcatagory.CustomSetPointEvent ||
                                                    oTempEvent.EventCatagory == Eventcatagory.CustomEvent)
                                            {
                                                RAMByteArray.CopyFromRAM(CurrentAddress, arrtemp, 0, 1);
                                                ++CurrentAddress;
                                                --tempLen;
                                                length = arrtemp[0];
                                                if (length > 0)
                                                {
                                                    byte[] cusName = new byte[255];
                                                    RAMByteArray.CopyFromRAM(CurrentAddress, cusName, 0, length);
                                                    CurrentAddress += length;
                                                    tempLen = tempLen - length;
                                                    oTempEvent.CustomName = Encoding.Unicode.GetString(cusName, 0, length);
                                                }
                                                else
                                                {
                                                    oTempEvent.CustomName = string.Empty;
                                                }

                                            }
                                            #endregion

                                            // SetPointChanged events end with a 4-byte float
                                            // stored in Data. Other description ids have no
                                            // trailing value.
                                            if (oTempEvent.EventDesriptionID == (ushort)EventType.SetPointChanged)
                                            {
                                                byte[] dataFloat = new byte[4];
                                                RAMByteArray.CopyFromRAM(CurrentAddress, dataFloat, 0, 4);
                                                CurrentAddress += 4;
                                                tempLen -= 4;
                                                oTempEvent.Data = BitConverter.ToSingle(dataFloat, 0);
                                            }
                                            break;

                                        // Unit events have no leading object id, only category and
                                        // description id. Any further fields depend on both of
                                        // those.
                                        case ObjectTypes.Unit:
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            oTempEvent.EventCatagory = (Eventcatagory)arrobType[0];

                                            Int16[] arrUnitDescriptionId = new Int16[1];
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrUnitDescriptionId, 0, 1);
                                            CurrentAddress = CurrentAddress + 2;
                                            tempLen = tempLen - 2;
                                            oTempEvent.EventDesriptionID = (ushort)arrUnitDescriptionId[0];

                                            #region MyRegion


                                            // SystemState events with these ids add an object id,
                                            // one data byte and a length-prefixed location tag.
                                            // Other SystemState ids carry nothing more.
                                            if (oTempEvent.EventCatagory == Eventcatagory.SystemState)
                                            {
                                                switch (oTempEvent.EventDesriptionID)
                                                {
                                                    case (ushort)EventType.ErrorIsDetected:
                                                    case (ushort)EventType.BackupEvent:
                                                    case (ushort)EventType.AlarmServerFailureDetected:
                                                    case (ushort)EventType.AlarmServerFailureRecovered:
                                                    case (ushort)EventType.DatabaseRestoreComplete:
                                                    case (ushort)EventType.DatabaseRestoreStarted:
                                                    case (ushort)EventType.EventServerFailureDetected:
                                                    case (ushort)EventType.EventServerFailureRecovered:
                                                    case (ushort)EventType.IODaServerFailureDetected:
                                                    case (ushort)EventType.IODaServerFailureRecovered:
                                                        RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                                        ++CurrentAddress;
                                                        --tempLen;
                                                        oTempEvent.ObjectID = arrobType[0];

                                                        RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                                        ++CurrentAddress;
                                                        --tempLen;
                                                        // Here Data receives the byte as a number, while the
                                                        // credential and user activity cases below store
                                                        // strings in it.
                                                        oTempEvent.Data = arrobType[0];

                                                        byte datalength = 0;
                                                        RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                                        ++CurrentAddress;
                                                        --tempLen;
                                                        datalength = arrobType[0];
                                                        if (datalength > 0)
                                                        {
                                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrdata, 0, datalength);
                                                            CurrentAddress += datalength;
                                                            tempLen = tempLen - datalength;
                                                            oTempEvent.LocationTag = Encoding.Unicode.GetString(arrdata, 0, datalength);
                                                        }
                                                        break;

                                                    //Credentials events
                                                    case (ushort)EventType.CredentialsLogInSuccess:
                                                    case (ushort)EventType.CredentialsLogInFailure:
                                                    case (ushort)EventType.CredentialsLogOff:
                                                    case (ushort)EventType.CredentialsAdded:
                                                    case (ushort)EventType.CredentialsDeleted:
                                                    case (ushort)EventType.CredentialsUpdated:
                                                    case (ushort)EventType.CredentialsPrintReport:
                                                    case (ushort)EventType.UsercredentialChanged:
                                                    case (ushort)EventType.AccessToCredentials:
                                                    case (ushort)EventType.ChangingAnotherUserCredential:
                                                        // Credential events carry a length-prefixed UTF-16
                                                        // string, which is passed through
                                                        // CredentialsEncryptionUtility.Decrypt before it is
                                                        // stored in Data.
                                                        RAMByteArray.CopyFromRAM(CurrentAddress, arrtemp, 0, 1);
                                                        ++CurrentAddress;
                                                        --tempLen;
                                                        length = arrtemp[0];
                                                        if (length > 0)
                                                        {
                                                            byte[] authData = new byte[255];
                                                            RAMByteArray.CopyFromRAM(CurrentAddress, authData, 0, length);
                                                            CurrentAddress += length;
                                                            tempLen = tempLen - length;
                                                            oTempEvent.Data = CredentialsEncryptionUtility.Decrypt(Encoding.Unicode.GetString(authData, 0, length));
                                                        }
                                                        else
                                                        {
                                                            oTempEvent.Data = string.Empty;
                                                        }
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }
                                            #endregion


                                            // UserActivity events with these ids carry a
                                            // length-prefixed UTF-16 string, stored in Data as is.
                                            if (oTempEvent.EventCatagory == Eventcatagory.UserActivity)
                                            {
                                                switch (oTempEvent.EventDesriptionID)
                                                {
                                                    case (ushort)EventType.UserLogIn:
                                                    case (ushort)EventType.UserLogOff:
                                                    case (ushort)EventType.ScreenSave:
                                                    case (ushort)EventType.PowerUp:
                                                    case (ushort)EventType.DataFileRestore:
                                                    case (ushort)EventType.DataFileBackup:
                                                    case (ushort)EventType.AddUser:
                                                    case (ushort)EventType.UpdateUser:
                                                    case (ushort)EventType.DeleteUser:
                                                    case (ushort)EventType.LoginFailure:
                                                        RAMByteArray.CopyFromRAM(CurrentAddress, arrtemp, 0, 1);
                                                        ++CurrentAddress;
                                                        --tempLen;
                                                        length = arrtemp[0];
                                                        if (length > 0)
                                                        {
                                                            byte[] userData = new byte[255];
                                                            RAMByteArray.CopyFromRAM(CurrentAddress, userData, 0, length);
                                                            CurrentAddress += length;
                                                            tempLen = tempLen - length;
                                                            oTempEvent.Data = Encoding.Unicode.GetString(userData, 0, length);
                                                        }
                                                        else
                                                        {
                                                            oTempEvent.Data = string.Empty;
                                                        }

                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }

                                            break;


                                        // Sub-unit events carry only the category and a 2-byte
                                        // description id.
                                        case ObjectTypes.SubUnit:
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            oTempEvent.EventCatagory = (Eventcatagory)arrobType[0];

                                            Int16[] arrSubUnitDescriptionId = new Int16[1];
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrSubUnitDescriptionId, 0, 1);
                                            CurrentAddress = CurrentAddress + 2;
                                            tempLen = tempLen - 2;
                                            oTempEvent.EventDesriptionID = (ushort)arrSubUnitDescriptionId[0];
                                            break;

                                        // Modem events carry a category, a description id and a
                                        // length-prefixed location tag.
                                        case ObjectTypes.Modem:
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            oTempEvent.EventCatagory = (Eventcatagory)arrobType[0];

                                            Int16[] arrModemDescriptionId = new Int16[1];
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrModemDescriptionId, 0, 1);
                                            CurrentAddress = CurrentAddress + 2;
                                            tempLen = tempLen - 2;
                                            oTempEvent.EventDesriptionID = (ushort)arrModemDescriptionId[0];

                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrtemp, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            length = arrtemp[0];
                                            if (length > 0)
                                            {
                                                RAMByteArray.CopyFromRAM(CurrentAddress, arrdata, 0, length);
                                                CurrentAddress += length;
                                                tempLen = tempLen - length;
                                                oTempEvent.LocationTag = Encoding.Unicode.GetString(arrdata, 0, length);
                                            }
                                            else
                                            {
                                                oTempEvent.LocationTag = string.Empty;
                                            }
                                            break;

                                        // Any other object type carries an object id, a category
                                        // and a description id, with no text.
                                        default:
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            oTempEvent.ObjectID = arrobType[0];

                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrobType, 0, 1);
                                            ++CurrentAddress;
                                            --tempLen;
                                            oTempEvent.EventCatagory = (Eventcatagory)arrobType[0];

                                            Int16[] arrOtherDescriptionId = new Int16[1];
                                            RAMByteArray.CopyFromRAM(CurrentAddress, arrOtherDescriptionId, 0, 1);
                                            CurrentAddress = CurrentAddress + 2;
                                            tempLen = tempLen - 2;
                                            oTempEvent.EventDesriptionID = (ushort)arrOtherDescriptionId[0];

                                            break;
                                    }

                                    lstEventData.Add(oTempEvent);
                                    oTempEvent.Dispose();
                                    oTempEvent = null;
                                    #endregion
                                }
                                catch (Exception ex)
                                {
                                    // The failure is recorded, but CurrentAddress and tempLen stay
                                    // where the failing read left them, so decoding resumes from
                                    // that point.
                                    LinkTraceLog.WriteLine("SRAMAccess.ReadSRAMData", ex.Message);
                                    result = IoDSErrors.SRAMHealthFailure;
                                    LinkComponents.IsSRAMFail = true;
                                    if (oTempEvent != null)
                                    {
                                        oTempEvent.Dispose();
                                        oTempEvent = null;
                                    }
                                }
                                break;
                        }
                    }
                    // Reached only when the loop finishes. Rewinding here frees the buffer for new
                    // writes and clears the full flag. An exception outside the event block skips
                    // this step, so the stored data stays in place.
                    currentIndex = START_DATA_INDEX;
                    SRAMFull = false;
                }
            }

                // A record that failed to decode keeps the health failure set in the loop.
                if (result != IoDSErrors.SRAMHealthFailure)
                    result = IoDSErrors.NOERROR;
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-event handler, such as a bad trend timestamp or
                // a read past the end of the array while decoding a trend.
                LinkTraceLog.WriteLine("SRAMAccess.ReadSRAMData", ex.Message);
                result = IoDSErrors.SRAMHealthFailure;
                LinkComponents.IsSRAMFail = true;
            }
            return result;
        }

        /// <summary>
        /// Appends data at currentIndex and returns true. It returns false without writing when the
        /// buffer is already marked full, when the record would end past SRAMSize (which also marks
        /// it full), or when the copy throws.
        /// </summary>
        public bool WriteData(List<byte> data)
        {
            bool writed = true;
            try
            {
                if (!SRAMFull)
                {
                    // Example: with currentIndex 65500, a 34-byte record fits, while a 35-byte
                    // record is refused and sets SRAMFull.
                    if (currentIndex <= SRAMSize - data.Count)
                    {
                        long CurrentAddress = StartAddress + currentIndex;
                        RAMByteArray.CopyToRAM(data.ToArray(), 0, CurrentAddress, data.Count);
                        currentIndex += data.Count;

                        LinkTraceLog.WriteLine("RAM current Index:" + currentIndex.ToString());
                    }
                    else
                    {
                        writed = false;
                        SRAMFull = true;
                    }
                }
                else
                {
                    writed = false;
                    LinkTraceLog.WriteLine("RAM Array full event data lost");
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine("SRAMAccess.WriteData", ex.Message);
                writed = false;
            }
            return writed;
        }
       
        /// <summary>
        /// Only rewinds the write position, which discards unread records. SRAMFull and the lists
        /// are left as they are.
        /// </summary>
        public void MoveDataFromReservedArea()
        {
            currentIndex = START_DATA_INDEX; 
        }

        /// <summary>
        /// Drops the buffer but keeps the singleton, so Instance still returns this object. Later
        /// reads or writes that touch the buffer throw, and their catch blocks handle it.
        /// </summary>
        public void Dispose()
        { 
            RAMByteArray = null ; 
        }
   }

   /// <summary>
   /// Indexes are used as given, so callers must keep addresses inside the array. An out-of-range
   /// address throws IndexOutOfRangeException, or ArgumentException from GetRange, to the caller.
   /// </summary>
   public static class LinkExtensions
   {
       /// <summary>
       /// Copies count bytes from sourceArray at startIndex into the buffer at
       /// StartDummyRAMAddress, one byte at a time.
       /// </summary>
       public static void CopyToRAM(this byte[] dummySRAM, byte[] sourceArray, int startIndex, long StartDummyRAMAddress, int count)
       {
           for (int index = 0; index < count; index++)
           {
               dummySRAM[StartDummyRAMAddress++] = sourceArray[startIndex++];
           }
       }

       public static void CopyFromRAM(this byte[] dummySRAM, long StartDummyRAMAddress, byte[] destinationArray, int startIndex, int count)
       {
           for (int index = 0; index < count; index++)
           {
               destinationArray[startIndex++] = dummySRAM[StartDummyRAMAddress++];
           }
       }
       /// <summary>
       /// For each element, copies the whole buffer into a List, takes the next 8 bytes and
       /// converts them with BitConverter, so the byte order is that of the running machine. The
       /// address advances 8 bytes per element.
       /// </summary>
       public static void CopyFromRAM(this byte[] dummySRAM, long StartDummyRAMAddress, long[] destinationArray, int startIndex, int count)
       {
           for (int index = 0; index < count; index++)
           {
               destinationArray[startIndex++] = BitConverter.ToInt64((new List<byte>(dummySRAM)).GetRange((int)StartDummyRAMAddress, 8).ToArray(), 0);
               StartDummyRAMAddress += 8;
           }
       }

       /// <summary>
       /// Works like the long overload, taking 4 bytes per float.
       /// </summary>
       public static void CopyFromRAM(this byte[] dummySRAM, long StartDummyRAMAddress, float[] destinationArray, int startIndex, int count)
       {
           for (int index = 0; index < count; index++)
           {
               destinationArray[startIndex++] = BitConverter.ToSingle((new List<byte>(dummySRAM)).GetRange((int)StartDummyRAMAddress, 4).ToArray(), 0);
               StartDummyRAMAddress += 4;
           }
       }


       /// <summary>
       /// Works like the long overload, taking 2 bytes per short.
       /// </summary>
       public static void CopyFromRAM(this byte[] dummySRAM, long StartDummyRAMAddress, short[] destinationArray, int startIndex, int count)
       {
           for (int index = 0; index < count; index++)
           {
               destinationArray[startIndex++] = BitConverter.ToInt16((new List<byte>(dummySRAM)).GetRange((int)StartDummyRAMAddress, 2).ToArray(), 0);
               StartDummyRAMAddress += 2;
           }
       }
   }
}
