/*
 * Defines two enums for messaging code: ReadWriteResult gives the outcome of a read or write, and
 * MessageRequestType numbers each kind of request message, from reads and settings changes to the
 * Safe request and confirm pairs.
 */
namespace System.MessagingCE
{
    public enum ReadWriteResult
    {
        /// <summary>
        /// OK is 0, so a default ReadWriteResult reads as success; codes 1 to 5 each name one
        /// failure.
        /// </summary>
        OK = 0,             // No Error
        Timeout = 1,        // Send time out
        Disconnected = 2,   // Not connected
        BufferFail = 3,     // Failure when adding message to buffer
        OutOfMemory = 4,     // Out of memory
        InvalidHandle = 5    // Invalid handle

    }

    /// <summary>
    /// Indicate the type of the request message
    /// </summary>
    public enum MessageRequestType
    {
        /// <summary>
        /// Numbering starts at 1 and runs without gaps to 49, so any value from 1 to 49 maps to a
        /// name while 0, the default, does not.
        /// </summary>
        ReadAlarmSummaryAndState = 1,
        ReadSystemLabelPurpose = 2,
        ReadServiceContactInformation = 3,
        ReadCurrentDateTimeInformation = 4,
        ReadInputChannelStaticInformation = 5,
        ReadInputChannelDynamicInformation = 6,
        ReadOutputChannelStaticInformation = 7,
        ReadOutputChannelDynamicInformation = 8,
        ReadActiveAlarmStaticInformation = 9,
        ReadActiveAlarmDynamicInformation = 10,
        ReadHistoricEvents = 11,
        ReadTrendValues = 12,
        ReadFirmwareVersionOfCCB = 13,
        ReadApplicationSoftwareVersionOfCOB = 14,
        ReadFirmwareVersionOfCOB = 15,
        ReadDiagnosticInformation = 16,
        ReadStatusOfARequest = 17,
        ReadLanguageInformation = 18,
        SetTCPSettings = 19,
        SetModbusSettings = 20,
        SetDateTime = 21,
        SetLanguage = 22,
        AcknowledgeAlarm = 23,
        ResetAlarm = 24,
        InhibitChannel = 25,
        ClearInhibit = 26,
        ReadTCPSettings = 27,
        ReadModbusSettings = 28,
        GenerateReport = 29,
        DeleteReport = 30,
        SafeConfigurationCommandFromPC = 31,
        NonSafeConfigurationCommandFromPC = 32,
        ReadChannelConfiguration = 33,
        ForceChannel = 34,
        LogIn = 35,
        ResetConfigurationFlag = 36,

        ReadCalibrationDetails = 37,
        ReadConfigurationDate = 38,
        Logout = 39,
        WriteVersions = 40,

        //Safe Requests
        SafeResetAlarm = 41,
        /// <summary>
        /// Each Safe request from 41 onward is followed by its Confirm at the next number, e.g.
        /// SafeResetAlarm 41 then SafeResetAlarmConfirm 42.
        /// </summary>
        SafeResetAlarmConfirm = 42,
        SafeInhibitChannel = 43,
        SafeInhibitChannelConfirm = 44,
        SafeClearInhibit = 45,
        SafeClearInhibitConfirm = 46,
        SafeAckAlarm = 47,
        SafeAckAlarmConfirm = 48,
        ReadLicenseInformation = 49

    }


}
