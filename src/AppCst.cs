/*
 * Holds shared enums and plain value structs: user roles, read/write and stored-data kinds, the
 * numeric response codes reported for a requested operation, two fixed object ids, and field-only
 * structs that group the values read back for specific requests. No type here has methods or
 * constructors, so every struct starts with zero, false, DateTime.MinValue or null fields until a
 * caller fills them in. Struct fields that hold a List<byte> or byte[] keep only a reference, so
 * copying such a struct leaves both copies sharing one list or array.
 */
using System;

namespace Link.Cob.NonSafe.Utility
{

    /// <summary>
    /// Roles of a token user.
    /// </summary>
    public enum TokenUserRoleEnum
    {
        /// <summary>
        /// Values are 1 and 2, so Both (3) equals HAMFG | HASERVICES numerically, though the enum
        /// carries no [Flags] attribute and 0 has no name.
        /// </summary>
        HAMFG = 1,
        HASERVICES = 2,
        Both = 3
    }

    /// <summary>
    /// Main MEMORYSTATUS structure.
    /// </summary>
    public struct MEMORYSTATUS
    {
        /// <summary>
        /// All eight fields are 32-bit unsigned and in declaration order, giving a 32-byte struct
        /// with the Win32 MEMORYSTATUS layout, where dwLength is expected to hold that size; byte
        /// counts above 4,294,967,295 (about 4 GB) cannot fit in these fields.
        /// </summary>
        public UInt32 dwLength;
        public UInt32 dwMemoryLoad;
        public UInt32 dwTotalPhys;
        public UInt32 dwAvailPhys;
        public UInt32 dwTotalPageFile;
        public UInt32 dwAvailPageFile;
        public UInt32 dwTotalVirtual;
        public UInt32 dwAvailVirtual;
    }

    /// <summary>
    /// Indicates the Read type - Normal or Fetch
    /// </summary>
    public enum ReadRequestType
    {
        /// <summary>
        /// Normal is 0, so a default value reads as Normal; this is a separate type from
        /// WriteRequestType and needs a cast to convert between them.
        /// </summary>
        Normal, Fetch
    }
    /// <summary>
    /// Indicates the Write type - Normal or Fetch
    /// </summary>
    public enum WriteRequestType
    {
        Normal, Fetch
    }

    /// <summary>
    /// Indicates the Data Type - Trend or Event
    /// </summary>
    public enum SRAMDataType
    {
        /// <summary>
        /// Trend is 0 and therefore the value of an unset field.
        /// </summary>
        Trend, Event
    }

    /// <summary>
    /// Enum that identifies the response message received from CCb for requested operation.
    /// </summary>
    public enum CcbErrorCode
    {
        /// <summary>
        /// Zero is the only code with no error in its name and is also default(CcbErrorCode); the
        /// numbering has gaps, so a received number with no name still casts to this type, but
        /// Enum.IsDefined returns false and ToString prints only the digits.
        /// </summary>
        RESP_NO_ANY_ERROR = 0,
        RESP_WAIT_DELEY = 1,
        RESP_ERR_INVALID_FRAME_LEN = 2,
        RESP_ERR_INVALID_SOURCE_ADD = 3,
        RESP_ERR_INVALID_UDID = 4,
        RESP_ERR_INVALID_CHANNEL_STATE = 5,
        RESP_ERR_INVALID_CH_TYPE = 6,
        RESP_ERR_INVALID_REQ_TYPE = 7,
        RESP_ERR_INVALID_CMD_CODE = 8,
        RESP_ERR_INVALID_OBJ_TYPE = 9,
        RESP_ERR_INVALID_OBJ_ID = 10,
        RESP_ERR_INVALID_PARAM_ID = 11,
        RESP_ERR_WRONG_PARAM_ID = 12,
        RESP_ERR_PARAM_IS_READ_ONLY = 13,
        RESP_ERR_INVALID_SESSION_ID = 14,
        RESP_ERR_INVALID_TRANSACTION_ID = 15,
        RESP_ERR_FLASH_WRITE = 16,
        RESP_ERR_INVALID_MODULE_ID = 17,
        RESP_ERR_INVALID_CH_ID = 18,
        RESP_ERR_INVALID_PHY_CH_NO = 19,
        RESP_ERR_MODULE_ID_ALREDY_EXIST = 20,
        RESP_ERR_WRONG_NO_OF_PARAM_ID = 21,
        RESP_ERR_WRONG_NO_OF_IDS = 22,
        RESP_ERR_MODULE_ID_DOES_NOT_EXIST = 23,
        RESP_ERR_IN_MODULE_CH_ID_EXIST = 24,
        RESP_ERR_MODULE_ID_MISMATCH = 25,
        RESP_ERR_MODULE_UDID_ALREDY_EXIST = 26,
        RESP_ERR_INVALID_MODULE_STATE = 27,
        RESP_ERR_MODULE_NOT_DETECTED = 28,
        RESP_ERR_MODULE_SDID_NOT_PRESENT = 29,
        RESP_ERR_IN_MODULE_STATE = 30,
        RESP_ERR_IN_MODULE_COMMUNICATION = 31,
        RESP_ERR_USER_ALREADY_EXIST = 32,
        RESP_ERR_NO_SLOT_FOR_NEW_USER = 33,
        RESP_ERR_USER_NOT_EXIST = 34,
        RESP_ERR_USER_PWD_WRONG = 35,
        RESP_ERR_USER_ACCESS_DENIED = 36,
        RESP_ERR_IN_RING_COMM = 37,
        RESP_ERR_INVALID_DATA = 38,
        RESP_ERR_WRONG_ALARM_ID = 39,
        RESP_ERR_IN_FLASH_ERASE = 40,
        RESP_ERR_WRONG_FILE_ID = 41,
        RESP_ERR_FILE_SIZE_OUT_OF_BOUND = 42,
        RESP_ERR_MISMATCH_IN_FILE_ID = 43,
        RESP_ERR_OUT_OF_SEQUENCE_BLOCK = 44,
        RESP_ERR_INVALID_BLOCK_SIZE = 45,
        RESP_ERR_FILE_CRC_MISMATCH = 46,
        RESP_ERR_IN_APPLY_FW_OPRATION = 47,
        RESP_ERR_IN_APPLY_CONF_OPRATION = 48,
        RESP_ERR_CHANNEL_USED_IN_CNE_AND_REMOTE = 49,
        RESP_ERR_INVALID_CLIBRATION_STATUS = 50,
        RESP_ERR_CLIB_ZERO_SIGNAL_TOO_LOW = 51,
        RESP_ERR_CLIB_ZERO_SIGNAL_TOO_HIGH = 52,
        RESP_ERR_CLIB_SPAN_SIGNAL_TOO_LOW = 53,
        RESP_ERR_CLIB_SPAN_SIGNAL_TOO_HIGH = 54,
        RESP_ERR_CLIB_SENSOR_LIFETIME_EXCEEDED = 55,
        RESP_ERR_INVALID_CLIBRATION_INTENDED_VALUE = 56,
        RESP_ERR_INVALID_CLIBRATION_OBJECT = 57,
        RESP_ERR_IN_CRC_CALC = 58,
        RESP_ERR_SESSION_ALREDY_OPEN = 59,
        RESP_ERR_SESSION_EXPIRE = 60,
        RESP_ERR_INVAID_SOF = 61,
        RESP_ERR_MISMATCH_CRC32_S = 62,
        RESP_ERR_MISMATCH_CRC32_NS = 63,
        RESP_ERR_MISMATCH_FRAME_CRC16 = 64,
        RESP_ERR_SESSION_NOT_EXIST = 65,
        RESP_ERR_CCB_CONF_IN_PROGRESS = 66,
        RESP_ERR_CCB_CONF_FAIL = 67,
        RESP_ERR_RING_INIT_A_FAULTY = 68,
        RESP_ERR_INVALID_CCB_ID = 69,
        RESP_ERR_CH_INHIBITED_BY_MODULE = 70,
        RESP_ERR_CH_RESET_NOT_POSSIBLE = 71,
        RESP_ERR_CH_RESET_PARTIALLY = 72,
        RESP_ERR_INCOMPATIBLE_MOD_UDID = 73,
        RESP_ERR_49TH_MOD_ON_RING = 74,
        RESP_LONG_WAIT_DELAY = 75,
        RESP_ERR_CONF_NOT_SUPPORTED_TEMP_MASTER = 76,
        RESP_ERR_CH_IN_FORCE_STATE = 77,
        RESP_ERR_CH_IN_ALARM_STATE = 78,
        RESP_ERR_MOD_ID_EXCEDDED_FOR_INPUT_MODULE_TYPE = 79,
        RESP_ERR_MOD_ID_EXCEDDED_FOR_OUTPUT_MODULE_TYPE = 80,
        RESP_ERR_INVALID_TEST_SEQ = 81,
        RESP_ERR_USERNAME_NOT_ALLOWED = 82,
        /// <summary>
        /// 83 and 84 are skipped, so the list jumps from 82 to 85.
        /// </summary>
        RESP_ERR_RESTART = 85,
        RESP_ERR_TEST_MODE_RUNNING = 86,
        RESP_ERR_RING_FAULT = 87,
        RESP_ERR_SAVE_CALIBRATION_FAIL = 88,
        RESP_ERR_CHANNEL_WIRING_FAULT = 89,
        RESP_ERR_CHANNEL_BEAD_FAULT = 90,
        RESP_ERR_OPERATION_FAIL_TEST_MODE_RUNNING = 91,

        /// <summary>
        /// 92 to 96 have no name, and neither does 98 below.
        /// </summary>
        RESP_ERR_INVALID_SESSION_OPEN_CHANNEL_IN_CALIBRATION = 97,

        RESP_ERR_OPERATION_FAIL_BROWNOUT = 99,
        /// <summary>
        /// Numbering jumps from 99 to 239; 248, 251 and 252 are also unnamed.
        /// </summary>
        RESP_ERR_INVALID_SYS_INTERACTION_CONFIRM = 239,
        RESP_ERR_INVALID_SYS_INTERACTION = 240,
        RESP_ERR_INVALID_CLIENT_ID = 241,
        RESP_ERR_NO_CALIB_DUE_TO_FAULT = 242,
        RESP_ERR_CALIBRATION_OVERDUE_WARNING_ACTIVE = 243,
        RESP_ERR_CH_INHIBITED_BY_CCB = 244,
        RESP_ERR_CH_FAULT_RECOVERY_INHIBIT_ACTIVE = 245,
        RESP_ERR_CH_POWER_ON_INHIBIT_ACTIVE = 246,
        RESP_ERR_CH_C_STATE_INHIBIT_ACTIVE = 247,
        RESP_ERR_GAS_OVER_RANGE_WARNING_PRESENT = 249,
        RESP_ERR_KILL_SESSION_NOT_ALLOWED = 250,
        RESP_ERR_STEL_TIMER_RESET = 253,
        RESP_ERR_AUTO_INHIBIT_CALIB_NOT_ALLOWED = 254,
        /// <summary>
        /// 255 is the largest byte value, so every named code fits in one byte although the enum's
        /// underlying type is int.
        /// </summary>
        FAIL = 255
    }


    //Indicates the Object Id Value
    public enum ObjectIDValue : int
    {
        /// <summary>
        /// 0xFC is 252 and 0xFD is 253; both fit in a byte like the ObjectId field of
        /// ObjectDetailsAfterChangeState.
        /// </summary>
        MasterCcb = 0xFC,
        RedundantCcb = 0xFD
    };

    #region Structures used to read values of specific requested commands/requests

    /// <summary>
    /// Module UDID and ID
    /// </summary>
    public struct ModuleDetails
    {
        /// <summary>
        /// UDID is null in a new struct and must be assigned a list before bytes are added to it.
        /// </summary>
        public System.Collections.Generic.List<byte> UDID;
        public Byte ID;
    }

    /// <summary>
    /// Object Details for Add/Remove Channel
    /// </summary>
    public struct ModuleDetailsForChannel
    {
        public Byte ModuleId;
        public Byte ChannelNumber;
        public Byte ChannelId;
    }

    /// <summary>
    /// Object Details for Force or CancelForce
    /// </summary>
    public struct ObjectDetailsAfterChangeState
    {
        /// <summary>
        /// ObjectType here is a raw byte, not the ObjectType enum, so comparing it with enum
        /// members needs a cast.
        /// </summary>
        public byte ObjectType;
        public byte ObjectId;
        public byte State;
    }

    /// <summary>
    /// Object Details for Replace Channel or Replace LinkIII Module
    /// </summary>
    public struct ObjectDetailsForReplaceModule
    {
        /// <summary>
        /// Both UDID lists start null, and copying this struct shares the same list objects between
        /// the copies.
        /// </summary>
        public byte ResponseResult;
        public System.Collections.Generic.List<byte> CurrentModuleUdId;
        public byte ModuleID;
        public System.Collections.Generic.List<byte> NewModuleUdID;
    }

    /// <summary>
    /// Object Details for Remove Channel
    /// </summary>
    public struct ObjectDetailsForRemoveChannel
    {
        public byte ResponseResult;
        public System.Collections.Generic.List<byte> ModuleUdId;
        public byte ModuleID;
        public byte ChannelID;
    }

    /// <summary>
    /// Structure used for a Get Configuration File Info request
    /// </summary>
    public struct ObjectDetailsForGetFileInfo
    {
        public byte FileId;
        /// <summary>
        /// FileSize is a signed int, so it holds at most 2,147,483,647; FileTimeStamp defaults to
        /// DateTime.MinValue and FileCRC to null until set.
        /// </summary>
        public int FileSize;
        public DateTime FileTimeStamp;
        public byte[] FileCRC;
    }

    /// <summary>
    /// Object Details for set/apply configuration 
    /// </summary>
    public struct ObjectDetailsForApplyConfig
    {
        public System.Collections.Generic.List<byte> ConfigVersionUserName;
        public System.Collections.Generic.List<byte> ConfigVersionTimeStamp;
        public System.Collections.Generic.List<byte> ConfigVersionCounter;
        /// <summary>
        /// Unlike the byte-list fields beside it, the firmware version is held as a string.
        /// </summary>
        public String ConfigFirmwareVersion;
        public Byte ConfigVersionChannelId;
        public Byte ConfigVersionChannelType;
    }

    /// <summary>
    /// Object Details for Session Manager Operation.
    /// </summary>
    public struct ObjectDetailsForSessionManager
    {
        public Byte SessionId;
        public System.Collections.Generic.List<byte> ApplicationId;
        public System.Collections.Generic.List<byte> ActiveMasterCcbUdId;
        public System.Collections.Generic.List<byte> ConfigVersionUserName;
        public System.Collections.Generic.List<byte> ConfigVersionTimeStamp;
        public System.Collections.Generic.List<byte> ConfigVersionCounter;
        public Byte ConfigVersionChannelType;
        public Byte ConfigVersionChannelId;
        public Byte UserAccessLevel;
        public System.Collections.Generic.List<byte> UserName;
        public Byte SourceAddress;
        /// <summary>
        /// ResponseCode is an int rather than a CcbErrorCode, so comparing it with those names
        /// needs a cast.
        /// </summary>
        public int ResponseCode;
    }

    /// <summary>
    /// Pairs a count and a date with a success flag; a default value has count 0, DateTime.MinValue
    /// and false.
    /// </summary>
    public struct AttemptDetail
    {
        public int AttempCount;
        public DateTime AttempDate;
        public bool IsSuccess;

    }
    #endregion
}
