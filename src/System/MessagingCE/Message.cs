/*
 * Wraps a message payload as a byte array with an alert flag, and keeps as public static fields
 * the header sizes, byte indexes, source and report codes that message code can use to read such
 * payloads. All constructors end in the two-argument one, so a Message built with no arguments has
 * a null payload and is not an alert.
 */
namespace System.MessagingCE
{
    public class Message
    {
        public static int PCIAL_REQUEST_HEADER_SIZE = 6;
        public static int WSMBSAL_REQUEST_HEADER_SIZE = 4;

        public static int REQUEST_TYPE_INDEX = 3;
        public static int REQUEST_ID_INDEX = 0;
        public static int REQUEST_SOURCE_INDEX = 1;
        public static int REQUEST_DESTINAION_INDEX = 2;
        /// <summary>
        /// These skip counts equal the two header sizes above, 6 and 4.
        /// </summary>
        public static int REQUEST_SKIP_BYTES = 6;
        public static int REQUEST_SKIP_4BYTES = 4;

        public static byte WEB_SERVER = 0x02;
        public static byte MODBUS_SLAVE = 0x03;
        public static byte COB_BY_IO_DS = 0x05;
        public static byte LOCAL_HMI = 0x08;

        public static byte TREND_REPORT = 0x01;
        public static byte EVENT_REPORT = 0x02;
        public static byte CONFIGURATION_REPORT = 0x03;

        public static int REQUEST_PACKET_GENERATE_REPORT = 0x13;
        public static int REQUEST_PACKET_EVENT_HISTORY = 0x16;

        public static int DATE_TIME_SIZE = 9;
        public static int DATE_TIME_SIZE_NO_MILLISECONDS = 7;
        public static int END_DATE_INDEX = 13;
        public static int BYTE_ZERO = 0;
        public static int BYTE_ONE = 1;
        public static int BYTE_TWO = 2;
        public static int BYTE_THREE = 3;
        public static int BYTE_FOUR = 4;
        public static int BYTE_FIVE = 5;
        public static int BYTE_SIX = 6;
        public static int BYTE_SEVEN = 7;
        public static int BYTE_EIGHT = 8;
        public static int BYTE_TWELVE = 12;
        public static int BYTE_THIRTEEN = 13; 
        /// <summary>
        /// 10240 is 10 times 1024.
        /// </summary>
        public static int MAX_CHUNK_SIZE = 10240;
        public static int BYTE_TWENTYTWO = 22;
        private byte[] mBytes;
        private bool mIsAlert;

        public Message() : this(null, false) { }

        public Message(byte[] bytes) : this(bytes, false) { }

        public Message(byte[] bytes, bool isAlert)
        {
            this.mBytes = bytes;
            this.mIsAlert = isAlert;
        }

        public bool IsAlert
        {
            get { return mIsAlert; }
            set { mIsAlert = value; }
        }

        /// <summary>
        /// The getter returns the stored array itself, so changes made through it show up in this
        /// message; the setter likewise keeps the caller's array, and being virtual, either may be
        /// changed by a subclass.
        /// </summary>
        public virtual byte[] MessageBytes
        {
            get { return mBytes; }
            set { mBytes = value; }
        }
    }
}
