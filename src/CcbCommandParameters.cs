/*
 * Holds shared names for command parameters, one string per parameter, plus a wait value and three
 * channel lists that any code in the program can read or replace. Every member is a public static
 * field without readonly, so each is shared by the whole process and a write from one caller is
 * seen by all others.
 */
using System;
using System.Collections.Generic;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Being static, the class is never instantiated; its fields are initialised once, before first
    /// use, and then live for the rest of the process.
    /// </summary>
    public static class CcbCommandParameters
    {
        /// <summary>
        /// Each key is read through its field, so code that uses the field follows a changed value,
        /// while code that writes the same text as a literal does not; several values differ in
        /// spelling or case from their field names, and it is the text that counts.
        /// </summary>
        public static String SOURCE_ADDRESS = "SourceAddress";
        public static String SESSION_ID = "SessionID";
        public static String TRANSACTION_ID = "TransactionID";
        public static String USERNAME = "Username";
        public static String PASSWORD = "Password";
        public static String RANDOM_KEY = "RANDOM_KEY";
        public static String REQUEST_TYPE = "RequestType";
        public static String PARAMETER_COUNT = "ParameterCount";
        public static String OBJECT_TYPE = "ObjectType";
        public static String OBJECT_IDENTIFIER = "ObjectIdentifier";
        public static String PARAMETER_IDs = "ParameterIDs";
        public static String PARAMETER_ID = "ParameterID";
        public static String OLD_PASSWORD = "OldPassword";
        public static String CLIENT_ID = "ClientID";
        public static String PARAMETER_ID_INFO = "ParameterIDInfo";
        public static String DATA = "Data";
        public static String WRITEREQTYPE = "WriteReqType";
        public static String READEREQTYPE = "ReadReqType";
        /// <summary>
        /// Unlike its neighbours this is an int, not a parameter name; no unit is given here.
        /// </summary>
        public static int WAIT_CYCLE = 250;
        public static String MODULE_UDID = "Module_UDID";
        public static String MODULE_ID = "Module_ID";
        public static String MODULE_ID_LIST = "ModuleIDList";
        public static String CHANNEL_TYPE = "ChannelType";
        public static String ENABLED_CHANNEL_LIST = "EnabledChannelList";
        public static String MODULE_UDID_LIST = "Module_UDID_List";
        public static String OLD_MODULE_UDID = "OldModuleUDID";
        public static String NEW_MODULE_UDID = "NewModuleUDID";
        public static String MODULE_TYPE = "ModuleType";
        public static String CONFIGURED_CHANNEL_ID = "ConfiguredChannelID";
        public static String CHANNEL_ID_LIST = "ChannelIDList";
        public static String MODULE_DETAILS = "ModuleDetails";
        public static String CHANNEL_ID = "ChannelID";
        public static String CHANNEL_NUMBER = "ChannelNumber";
        public static String CHANNEL_DETAILS = "ChannelDetails";
        public static String SIGNAL_RANGE_MAX = "SignalRangeMax";
        public static String SIGNAL_RANGE_MIN = "SignalRangeMin";
        public static String MODULE_STATE = "ModuleState";
        public static String OBJECT_DETAILS = "ObjectDetails";
        public static String FILE_ID = "FileId";
        public static String FILE_SIZE = "FileSize";
        public static String FILE_TIME_STAMP = "FileTimeStamp";
        public static String FILE_DATA_BLOCK_NUMBER = "FileDataBlockNumber";
        public static String FILE_DATA_BYTES = "FileDataBytes";
        public static String CHANNEL_DIGITAL_FORCE_VALUE = "CHANNEL_DIGITAL_FORCE_VALUE";
        public static String FILE_CRC = "FileCRC";
        public static String FILE_PATH = "FilePath";
        public static String CCB_ID = "CcbId";
        public static String USB_FW_FOLDER = "UsbFWFolder";
        public static String IS_FROM_CNE_SCREEN = "IsFromCNEScreen";
        public static String CNE_CHANNELS_LIST = "CneChannelsList";
        public static String RING_CONTINUE_OPTION = "RingContinueOption";
        public static String TEST_MODE_TYPE = "TEST_MODE_TYPE";
        public static String RING_INIT_POLL_COMMAND = "RinInitPollCommand";
        /// <summary>
        /// These three lists start null and stay null until some caller assigns them, so a reader
        /// must check for null or know an assignment has already run; once assigned, a list is the
        /// same object for every reader, so changes to its contents are seen everywhere.
        /// </summary>
        public static List<string> selectedEnabledChannels;
        public static List<string> ipEnabledChannels;
        public static List<string> opEnabledChannels;
    }
}
