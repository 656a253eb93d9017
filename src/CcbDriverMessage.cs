/*
 * Carries one message through the driver stage. CreateCcbDriverRequestFrame wraps the plain bytes
 * in ApduRequest into a frame with a header and a CRC. ParseCcbDriverResponseFrame checks a
 * received frame, strips its framing and appends the rest to ApduResponse. Image-poll replies take
 * a separate path: the fixed-size reply is checked as eleven back-to-back segments, each passed
 * separately to CRC.VerifyCRC16_CCITT, using the offset table kept in lstPacketLocationInfo.
 * CcbNonSafeMessageBuilder creates these objects from SL request messages and turns them into SL
 * response messages by copying the properties set here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    [Serializable]
    public class CcbDriverMessage : ICcbMessage
    {
        #region CONST
        /// <summary>
        /// Byte offsets of the segments inside an image-poll reply. Each offset is the previous
        /// offset plus that segment's size, for example 270 + 130 = 400, so the segments tile the
        /// reply with no gaps.
        /// </summary>
        const int INPUT_VALUES = 0;
        const int INPUT_1_16_INDEX = 270;
        const int INPUT_17_32_INDEX = 400;
        const int INPUT_33_48_INDEX = 530;
        const int INPUT_49_64_INDEX = 660;
        
        const int OUTPUT_1_32_INDEX = 790;
        const int OUTPUT_33_64_INDEX = 984;
        const int OUTPUT_65_96_INDEX = 1178;
        const int OUTPUT_97_128_INDEX = 1372;
        
        const int MODULE_DATA_INDEX = 1566;
        const int CCB_DATA_INDEX = 1664;
        
        const int INPUT_VALUE_DATA_SIZE = 270;

        const int INPUT_DETAIL_DATA_SIZE = 130;

        const int OUTPUT_DETAIL_DATA_SIZE = 194;

        const int MODULE_DATA_SIZE = 98;

        const int CCB_DATA_SIZE = 130;

        /// <summary>
        /// Full image-poll reply length, which is also the end of the last segment: 270 + 4*130 +
        /// 4*194 + 98 + 130 = 1794, the same as CCB_DATA_INDEX 1664 + 130.
        /// </summary>
        const int SUCCESS_IMAGE_POLL_RESPONSE = 1794;

        /// <summary>
        /// A reply of exactly this length is accepted by VerifyImagePollPacketCheckSum without any
        /// checksum test.
        /// </summary>
        const int ERROR_IMAGE_POLL_RESPONSE = 12;
        #endregion
        
        #region MEMBERS
        private DateTime currentDateTime;
        private byte frameCounter;
        private SourceTypes sourceAddress;
        private List<byte> apduRequest;
        private List<byte> apduResponse;
        private MessageProgress prgMessage;
        private CcbSLMessageSource ccbSLMessageSource;
        private CcbSLFunctionResult ccbSLFunResult;
        private RequestType requestType;
        private IExternalCommunication extCommSource;
        private int webRequestID;
        int retryCounter;
        int iTimingExpectation;
        public static int writeCounter;
        public static int ReadCounter;
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Both lists start empty rather than null, because CcbNonSafeMessageBuilder calls
        /// ApduRequest.AddRange on a fresh instance and the parse methods append to ApduResponse.
        /// </summary>
        public CcbDriverMessage()
        {
            this.ApduRequest = new List<byte>();
            this.ApduResponse = new List<byte>();
        }

        public int RetryCounter
        {
            get { return retryCounter; }
            set { retryCounter = value; }
        }

        public DateTime CcbSLMessageSentTime
        {
            get { return this.currentDateTime; }
            set { this.currentDateTime = value; }
        }

        public byte FrameCounter
        {
            get { return this.frameCounter; }
            set { this.frameCounter = value; }
        }

        public SourceTypes SourceAddress
        {
            get { return this.sourceAddress; }
            set { this.sourceAddress = value; }
        }

        public List<byte> ApduRequest
        {
            get { return this.apduRequest; }
            set { this.apduRequest = value; }
        }
     
        public List<byte> ApduResponse
        {
            get { return this.apduResponse; }
            set { this.apduResponse = value; }
        }

        public MessageProgress Progress
        {
            get { return this.prgMessage; }
            set { this.prgMessage = value; }
        }

        public int TimingExpectation
        {
           get{return iTimingExpectation;}
           set{iTimingExpectation = value;} 
        }

        public CcbSLMessageSource CcbSLMessageSource
        {
            get { return ccbSLMessageSource; }
            set { ccbSLMessageSource = value; }
        }

        public CcbSLFunctionResult CcbSLFunResult
        {
            get { return ccbSLFunResult; }
            set { ccbSLFunResult = value; }
        }
        public RequestType RequestType
        {
            get { return requestType; }
            set { requestType = value; }
        }

        public IExternalCommunication IExtCommunicationSource
        {
            get { return extCommSource; }
            set { extCommSource = value; }
        }

        public int WebRequestID
        {
            get { return webRequestID; }
            set { webRequestID = value; }
        }
        #endregion
        #region New Properties
        public LinkCommandType LinkCommandType { get; set; }
        public LinkCommandPriority LinkCommandPriority { get; set; }
        public int CommandRetryCount
        {
            get;
            set;
        }
        #endregion

        public void CreateCcbDriverRequestFrame()
        {
            // Works on a copy, so ApduRequest stays unchanged if anything below throws. It is
            // replaced only once the frame is complete. A second call would frame the already
            // framed bytes again, so call this once per request.
            List<byte> lstCommand = this.ApduRequest.ToList();
            MemoryStream msCommand = new MemoryStream();
            BinaryWriter brCommand = new BinaryWriter(msCommand);
            try
            {
                //Adding frame constant bytes
                lstCommand.Insert(0, Convert.ToByte(this.RequestType));

                // Each Insert(0, …) goes ahead of the previous one, so the order becomes
                // FrameCounter, SourceAddress, RequestType, then the payload. Convert.ToByte
                // throws OverflowException for an enum value above 255.
                lstCommand.Insert(0, Convert.ToByte(this.SourceAddress));

                lstCommand.Insert(0, Convert.ToByte(this.FrameCounter));

                byte[] dwPacketLgth;
                ushort crc16;
                // Final frame length: the bytes so far plus 2 length bytes, 2 flag bytes and 2 CRC
                // bytes. A 4-byte payload gives 7 + 6 = 13, the exact size the list reaches.
                int iLength = lstCommand.Count + 2 + 2 + 2;
                dwPacketLgth = BitConverter.GetBytes((ushort)iLength);
                // BitConverter uses the host byte order, low byte first on little-endian machines.
                // Inserting [1] and then [0] at the front keeps that order in the frame.
                lstCommand.Insert(0, dwPacketLgth[1]);
                lstCommand.Insert(0, dwPacketLgth[0]);


                byte reqResFlag = 16; //init to request
                byte ccbCommFlag = 0x03; //init to Communications Control Byte
                // Inserted after the length, so they become the first two bytes: reqResFlag,
                // ccbCommFlag, length, FrameCounter, SourceAddress, RequestType, payload. That
                // gives a 7-byte header, the same count the parse methods strip from replies.
                lstCommand.Insert(0, ccbCommFlag);
                lstCommand.Insert(0, reqResFlag);
                crc16 = CRC.CalculateCRC16(lstCommand.GetRange(0, lstCommand.Count));
                // The CRC covers every byte built so far, flags and length included. BinaryWriter
                // always writes a ushort low byte first, so the two CRC bytes are appended in that
                // order on any host.
                brCommand.Write(crc16);
                dwPacketLgth = msCommand.ToArray();
                lstCommand.Add(dwPacketLgth[0]);
                lstCommand.Add(dwPacketLgth[1]);

                // Clear empties the old list object before the reference is swapped, so any other
                // holder of that list also sees it emptied.
                this.ApduRequest.Clear();
                this.ApduRequest = lstCommand;
            }
            finally
            {
                brCommand.Close();
                msCommand.Close();
            }
        }

        /// <summary>
        /// Start offset and length of one checksummed segment of an image-poll reply.
        /// </summary>
        internal class PacketLocationInfo
        {
            internal PacketLocationInfo(int istartIndex, int iCount)
            {
                this.StartIndex = istartIndex;
                this.Count = iCount;
            }
            internal int StartIndex
            {
                get;
                private set;
            }
            internal int Count
            {
                get;
                private set;
            }
        }
        /// <summary>
        /// Segment table. It is built on the first image-poll check and reused by later checks on
        /// the same instance.
        /// </summary>
        List<PacketLocationInfo> lstPacketLocationInfo;

        /// <summary>
        /// Returns true when a reply of at least 1794 bytes passes the CCITT check on all eleven
        /// segments, or when the reply is exactly 12 bytes. Every other length returns false. Bytes
        /// past offset 1794 are never checked.
        /// </summary>
        private bool VerifyImagePollPacketCheckSum(List<byte> lstResponseData)
        {
            bool isCrcVerify = false;
            if (lstResponseData.Count >= SUCCESS_IMAGE_POLL_RESPONSE)
            {
                if (this.lstPacketLocationInfo == null)
                {
                    this.lstPacketLocationInfo = new List<PacketLocationInfo>();
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(INPUT_VALUES, INPUT_VALUE_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(INPUT_1_16_INDEX, INPUT_DETAIL_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(INPUT_17_32_INDEX, INPUT_DETAIL_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(INPUT_33_48_INDEX, INPUT_DETAIL_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(INPUT_49_64_INDEX, INPUT_DETAIL_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(OUTPUT_1_32_INDEX, OUTPUT_DETAIL_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(OUTPUT_33_64_INDEX, OUTPUT_DETAIL_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(OUTPUT_65_96_INDEX, OUTPUT_DETAIL_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(OUTPUT_97_128_INDEX, OUTPUT_DETAIL_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(MODULE_DATA_INDEX, MODULE_DATA_SIZE));
                    this.lstPacketLocationInfo.Add(new PacketLocationInfo(CCB_DATA_INDEX, CCB_DATA_SIZE));
                }

                List<byte> lstCrc;
                foreach (PacketLocationInfo packetLocationOfInfo in this.lstPacketLocationInfo)
                {
                    // GetRange copies one segment; the OUTPUT_1_32_INDEX entry, for example,
                    // covers bytes 790 to 983. Checking stops at the first failing segment, which
                    // leaves isCrcVerify false.
                    lstCrc = lstResponseData.GetRange(packetLocationOfInfo.StartIndex, packetLocationOfInfo.Count);
                    isCrcVerify = CRC.VerifyCRC16_CCITT(lstCrc);
                    if (!isCrcVerify)
                    {
                        break;
                    }
                }
            }
            else if (lstResponseData.Count == ERROR_IMAGE_POLL_RESPONSE)
            {
                isCrcVerify = true;
            }
            return isCrcVerify;
        }

        /// <summary>
        /// Image-poll replies go to the segment-checked path; any other reply must pass
        /// CRC.VerifyCRC16 over the whole frame. In every case the bytes are appended to
        /// ApduResponse without clearing it first, and CcbSLFunResult records the outcome that the
        /// builder copies forward.
        /// </summary>
        public bool ParseCcbDriverResponseFrame(List<byte> lstResponseData,bool isImagePoll)
        {
            bool isValidFrame = false;
            if (isImagePoll)
            {
                isValidFrame = this.ParseCcbDriverResponseFrameForSystemPoll(lstResponseData);
            }
            else if(CRC.VerifyCRC16(lstResponseData))
            {
              
                //Header removed with index 0
                isValidFrame = true;
                // Removes the 7-byte header laid out as in CreateCcbDriverRequestFrame, then the 2
                // trailing CRC bytes, editing the caller's list in place. This needs at least 9
                // bytes; a 20-byte reply leaves 11.
                lstResponseData.RemoveRange(0, 7);
                
                lstResponseData.RemoveRange(lstResponseData.Count - 2, 2);
                
                //CCBSLFun Result store
                CcbSLFunResult = CcbSLFunctionResult.Success;
                ApduResponse.AddRange(lstResponseData);
            }
            else
            {
                isValidFrame = false;
                LinkTraceLog.WriteLine("H_CRC_ERR");
                CcbSLFunResult = CcbSLFunctionResult.Failure;
                // On failure the raw frame, header and CRC included, is appended unchanged.
                ApduResponse.AddRange(lstResponseData);
            }
            return isValidFrame;
        }

        private bool ParseCcbDriverResponseFrameForSystemPoll(List<byte> lstResponseData)
        {
            bool isValidFrame = false;
            if (this.VerifyImagePollPacketCheckSum(lstResponseData))
            {
                isValidFrame = true;
                // Only the 7-byte header is removed; no trailing bytes are stripped in this path.
                // A 1794-byte reply leaves 1787 bytes and a 12-byte reply leaves 5.
                lstResponseData.RemoveRange(0, 7);

                CcbSLFunResult = CcbSLFunctionResult.Success;
                ApduResponse.AddRange(lstResponseData);
            }
            else
            {
                isValidFrame = false;
                LinkTraceLog.WriteLine("H_CRC_ERR");
                CcbSLFunResult = CcbSLFunctionResult.Failure;
                ApduResponse.AddRange(lstResponseData);
            }
            return isValidFrame; 
        }
    }
}
