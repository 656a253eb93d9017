namespace Link.Cob.LinkInterfaces
{
    /// <summary>
    /// Parameter IDs shared by both analog input module types; kept clear of the per-type IDs below.
    /// </summary>
    public enum AIParam
    {
        AIParam_AlarmInhibitEnable = 120,
        AIParam_CalibrationFactor = 121,
        AIParam_Correction = 122,
        AIParam_CurrentTheArea = 123,
        AIParam_CurrentTheMax = 124,
        AIParam_CurrentTheMin = 125,
        AIParam_ExternalInhibitEnable = 126,
        AIParam_ExternalResetEnable = 127,
        AIParam_FaultAutoReset = 128,
        AIParam_FaultMessageOption = 129,
        AIParam_FaultWindowDelay = 130,
        AIParam_FaultWindowDifference = 131,
        AIParam_FaultWindowEnable = 132,
        AIParam_HighAlarmAutoReset = 133,
        AIParam_HighAlarmDelay = 134,
        AIParam_HighAlarmDirection = 135,
        AIParam_HighAlarmEnable = 136,
        AIParam_HighAlarmLatching = 137,
        AIParam_HighAlarmMessageOption = 138,
        AIParam_HighAlarmSetpoint = 139,
        AIParam_HighDeviationAutoReset = 140,
        AIParam_HighDeviationDelay = 141,
        AIParam_HighDeviationEnable = 142,
        AIParam_HighDeviationLatching = 143,
        AIParam_HighDeviationThresholdValue = 144,
        AIParam_LastResetTheArea = 145,
        AIParam_LastResetTheMax = 146,
        AIParam_LastResetTheMin = 147,
        AIParam_LowAlarmAutoReset = 148,
        AIParam_LowAlarmDelay = 149,
        AIParam_LowAlarmDirection = 150,
        AIParam_LowAlarmEnable = 151,
        AIParam_LowAlarmLatching = 152,
        AIParam_LowAlarmMessageOption = 153,
        AIParam_LowAlarmSetpoint = 154,
        AIParam_LowDeviationAutoReset = 155,
        AIParam_LowDeviationDelay = 156,
        AIParam_LowDeviationEnable = 157,
        AIParam_LowDeviationLatching = 158,
        AIParam_LowDeviationThresholdValue = 159,
        AIParam_MajorWindowDirection = 160,
        AIParam_MessageLanguage1 = 161,
        AIParam_MessageLanguage2 = 162,
        AIParam_MinorWindowDirection = 163,
        AIParam_Range = 164,
        AIParam_ShiftTime = 165,
        AIParam_ShiftTime_Limit1 = 166,
        AIParam_TimerEnable = 167,
        AIParam_TimerLength = 168,
        AIParam_WarningAutoReset = 169,
        AIParam_WarningMessageOption = 170,
        AIParam_WarningWindowDelay = 171,
        AIParam_WarningWindowDifference = 172,
        AIParam_WarningWindowEnable = 173
    }

    /// <summary>
    /// Parameter IDs of the mA analog input module (85 is the Sink/Source input type, as ChannelParameters names it).
    /// </summary>
    public enum MA402Param
    {
        MA402_AIParam_ChannelSupervision = 180,
        MA402_AIParam_DeviceInput_Type = 85,
        MA402_AIParam_FaultDelay = 181,
        MA402_AIParam_FaultEnable = 182,
        MA402_AIParam_FaultThresholdValue = 183,
        MA402_AIParam_HighAlarmAutoReset = 184,
        MA402_AIParam_HighAlarmDelay = 185,
        MA402_AIParam_HighAlarmEnable = 186,
        MA402_AIParam_HighAlarmLatching = 187,
        MA402_AIParam_HighAlarmMessageOption = 188,
        MA402_AIParam_HighAlarmSetpoint = 189,
        MA402_AIParam_HighDeviationAutoReset = 190,
        MA402_AIParam_HighDeviationDelay = 191,
        MA402_AIParam_HighDeviationEnable = 192,
        MA402_AIParam_HighDeviationLatching = 193,
        MA402_AIParam_HighDeviationMessageOption = 194,
        MA402_AIParam_HighDeviationThresholdValue = 195,
        MA402_AIParam_LowAlarmAutoReset = 196,
        MA402_AIParam_LowAlarmDelay = 197,
        MA402_AIParam_LowAlarmEnable = 198,
        MA402_AIParam_LowAlarmLatching = 199,
        MA402_AIParam_LowAlarmMessageOption = 200,
        MA402_AIParam_LowAlarmSetpoint = 201,
        MA402_AIParam_LowDeviationAutoReset = 202,
        MA402_AIParam_LowDeviationDelay = 203,
        MA402_AIParam_LowDeviationEnable = 204,
        MA402_AIParam_LowDeviationLatching = 205,
        MA402_AIParam_LowDeviationMessageOption = 206,
        MA402_AIParam_LowDeviationThresholdValue = 207,
        MA402_AIParam_MA_InputRange = 208,
        MA402_AIParam_WarningAutoReset = 209,
        MA402_AIParam_WarningDelay = 210,
        MA402_AIParam_WarningEnable = 211,
        MA402_AIParam_WarningLatching = 212,
        MA402_AIParam_WarningMessageOption = 213,
        MA402_AIParam_WarningThresholdValue = 214
    }

    /// <summary>
    /// Parameter IDs of the mV analog input module.
    /// </summary>
    public enum MV401Param
    {
        MV401_AIParam_DeviceInput_Type = 240,
        MV401_AIParam_Input_Mode = 241,
        MV401_AIParam_SMInputRange = 242
    }

    /// <summary>
    /// Parameter IDs of the digital input module; the numbers that ChannelParameters names (input latch 10, default state 11, input type 12, group member lists 14/16/18, event type 19) are the same parameters.
    /// </summary>
    public enum DIParam
    {
        DIM_AlarmChannels_ConfiguredList = 18,
        DIM_DelayTimer_Enable = 20,
        DIM_Fault_Latching_Enable = 19,
        DIM_HoldTimer_Enable = 21,
        DIM_InhibitChannels_ConfiguredList = 16,
        DIM_ResetChannels_ConfiguredList = 14,
        DIM_ThresholdTimer_Enable = 22,
        DIParam_Latching_Enable = 10,
        DIParam_Operating_State = 11,
        DIParam_Supervision_Type = 12
    }

    /// <summary>
    /// Parameter IDs of the relay output module; normal state 10, latch 11, delay 12, hold 13, CNE type 22 and action on new event 25 as ChannelParameters names them.
    /// </summary>
    public enum ROParam
    {
        ROM_CNE_Type = 22,
        ROM_DelayTimer_Enabled = 26,
        ROM_Fail_Enable = 10,
        ROM_HoldTimer_Enabled = 27,
        ROM_Latching_Enable = 11,
        ROM_NE_DelayTimer = 12,
        ROM_NE_HoldTimer = 13,
        ROM_Operating_Action = 25,
        ROM_SchemeInputChannelList = 28,
        ROM_SchemeVotingChannel_Invalid = 29,
        ROM_TimerChannelList = 30,
        ROM_Timer_Enabled = 31,
        ROM_VotedFaultInptuChannelList_Deenergised = 32,
        ROM_VotedFaultInptuChannelList_Energised = 33,
        ROM_VotedFaultInptuChannelList_Invalid = 34
    }

    /// <summary>
    /// Parameter IDs of the local power supply input; input latch 10, default state 11, event type 12 as ChannelParameters names them.
    /// </summary>
    public enum INLocal_Param
    {
        LocalPSUParam_LatchingEnable = 10,
        LocalPSUParam_OperatingState = 11,
        LocalPSUParam_FaultType = 12,
        LocalPSUParam_SupervisionType = 13
    }

    /// <summary>
    /// Data offsets of the AIM module image.
    /// </summary>
    public enum AIMDataOffsets
    {
        AIM_ADDR_CHG_IN_PROG = 300,
        AIM_A_TYPE_LINE_SHORT_CIRCUIT_OCCURRED = 301,
        AIM_DIAGNOSTICS_ZERO_POINT = 302,
        AIM_FACTORY_CONFIGURATION = 303,
        AIM_FIRMWARE_VERSION = 304,
        AIM_FORCED_OPERATION_MODE = 305,
        AIM_FUSING_LINE_SHORT_CIRCUIT_THRESHOLD_VALUE = 306,
        AIM_GROUNDLEAKAGE_MEASUREMENT_RESULT = 307,
        AIM_GROUND_LEAKAGE_WARNING_THRESHOLD_VALUE = 308,
        AIM_GROUND_SHORT_FAULT_THRESHOLD_VALUE = 309,
        AIM_ISOLATOR_AVG_HIGH_AVG_PERIODIC_CONSTANT = 310,
        AIM_ISOLATOR_AVG_HIGH_WARNING_THRESHOLD_VALUE = 311,
        AIM_ISOLATOR_AVG_LOW_AVG_PERIODIC_CONSTANT = 312,
        AIM_ISOLATOR_AVG_LOW_WARNING_THRESHOLD_VALUE = 313,
        AIM_ISOLATOR_BLINKING = 314,
        AIM_ISOLATOR_CURRENT_FAULT_THRESHOLD_VALUE = 315,
        AIM_ISOLATOR_CURRENT_FAULT_TRANSIENT_DELAY_TIME = 316,
        AIM_ISOLATOR_CURRENT_FAULT_TRANSIENT_DELAY_TIME_REMAINING = 317,
        AIM_ISOLATOR_DETACHED = 318,
        AIM_ISOLATOR_EVENT_COUNTER = 319,
        AIM_ISOLATOR_PRESENCE_DELAY_TIME_DELAYED = 320,
        AIM_ISOLATOR_REINSERTED = 321,
        AIM_ISOLATOR_REMOVAL_FAULT_THRESHOLD_VALUE = 322,
        AIM_ISOLATOR_REMOVAL_FAULT_TRANSIENT_DELAY_TIME = 323,
        AIM_ISOLATOR_REMOVAL_FAULT_TRANSIENT_DELAY_TIME_REMAINING = 324,
        AIM_LINESHORTCIRCUIT_MEASUREMENT_RESULT = 325,
        AIM_LINE_CURRENT_ACTUAL_ANALOGUE_REPRESENTATION = 326,
        AIM_LINE_CURRENT_ACTUAL_ENGINE_UNIT_REPRESENTATION = 327,
        AIM_LINE_SHORT_CIRCUIT_THRESHOLD_VALUE = 328,
        AIM_LINE_SHORT_CIRCUIT_TRANSIENT_DELAY_TIME_DELAYED = 329,
        AIM_LINE_SHORT_CIRCUIT_TRANSIENT_DELAY_TIME_REMAINING = 330,
        AIM_LOOP_VOLTAGE_MIN_THRESHOLD_VALUE = 331,
        AIM_LOOP_VOLTAGE_WARNING_THRESHOLD_VALUE = 332,
        AIM_MAX_LINE_CURRENT_ACTUAL_ANALOGUE_REPRESENTATION = 333,
        AIM_MAX_LINE_CURRENT_ACTUAL_ENGINE_UNIT_REPRESENTATION = 334,
        AIM_MODULE_REPLACEMENT_LOOP_OPEN_ACTIVATED = 335,
        AIM_MODULE_REPLACEMENT_LOOP_OPEN_THRESHOLD_VALUE = 336,
        AIM_PED_SLC_APERTURE_VALUE = 337,
        AIM_PED_SLC_TIME1_VALUE = 338,
        AIM_PED_SLC_TIME2_VALUE = 339,
        AIM_READY_FOR_FACTORY_CONFIGURATION = 340,
        AIM_REPLACEMENT_A_TYPE_LINE_SHORT_CIRCUIT = 341,
        AIM_REPLACEMENT_IN_PROGRESS = 342,
        AIM_REPLACEMENT_MODE_MEASUREMENT_SEQUENCE_FAULT = 343,
        AIM_REQ_GROUNDLEAKAGE_MEASUREMENT = 344,
        AIM_REQ_LINESHORTCIRCUIT_MEASUREMENT = 345,
        AIM_SBUS_SHORT_CIRCUIT_WARNING_THRESHOLD_VALUE = 346,
        AIM_SIREN_SOUND_PATTERN = 347,
        AIM_SUPPLY_VOLTAGE_ACTUAL_ANALOGUE_REPRESENTATION = 348,
        AIM_SUPPLY_VOLTAGE_ACTUAL_ENGINE_UNIT_REPRESENTATION = 349,
        AIM_SWITCH_INPUT_STATUS = 350,
        AIM_UNOFFICIAL_UD_MODE = 351,
        AIM_WARNING_LED_STATUS = 352,
        HUSH_STATUS = 353,
        KACK_APERTURE = 354,
        KACK_AUTOMATIC_READY_DURATION = 355,
        KACK_AUTOMATIC_READY_MESSAGE_STATUS = 356,
        KACK_EXIT_EVENT_SKIP_COUNT = 357,
        KACK_LOCAL_READY_STATUS = 358,
        KACK_PRECINCT_N_THRESHOLD_WARNING_APERTURE = 359,
        KACK_READY_MESSAGE_DURATION = 360,
        KACK_REMOTE_READY_STATUS = 361,
        KACK_WARNING_PERCENTAGE = 362
    }

    /// <summary>
    /// Data offsets of the mA AIM module image.
    /// </summary>
    public enum AIMmADataOffsets
    {
        AIMMA_ACE1_VALUE = 400,
        AIMMA_ACE_VALUE = 401,
        AIMMA_ADD_CHG_IN_PROG = 402,
        AIMMA_APERTURE_THRESHOLD_VALUE = 403,
        AIMMA_A_TYPE_LINE_SHORT_CIRCUIT_OCCURRED = 404,
        AIMMA_DIAGNOSTICS_ANALOGUE_VALUE = 405,
        AIMMA_FACTORY_CONFIGURATION_STATUS = 406,
        AIMMA_FAULT_LED_STATUS = 407,
        AIMMA_GROUND_FAULTY = 408,
        AIMMA_GROUND_SHORT_FAULT = 409,
        AIMMA_GROUND_SHORT_FAULT_WARN_CROSSED = 410,
        AIMMA_INCOMING_LOOP_NORMAL = 411,
        AIMMA_INTERNAL_FAULT_STATUS = 412,
        AIMMA_INTERNAL_RS485_OR_LINE_VOL_FAIL = 413,
        AIMMA_LINE_SHORT_CIRCUIT_MODE = 414,
        AIMMA_MODULE_ADDRESS_STATUS = 415,
        AIMMA_MODULE_REPLACEMENT_OF_EXT_LOOP_OPEN_ACTIVATED = 416,
        AIMMA_OUTGOING_LOOP_NORMAL = 417,
        AIMMA_PED_EVENT_DURATION = 418,
        AIMMA_PED_SLC_TIME1_DURATION_VALUE = 419,
        AIMMA_PED_SLC_TIME1_UNIT = 420,
        AIMMA_PED_SLC_TIME2_DURATION_VALUE = 421,
        AIMMA_PED_SLC_TIME2_UNIT = 422,
        AIMMA_READY_FOR_FACTORY_CONFIGURATION = 423,
        AIMMA_REPLACEMENT_ADDRESS_CHANGE_PRECONDITION_STATUS = 424,
        AIMMA_REPLACEMENT_IN_PROGRESS = 425,
        AIMMA_REPLACEMENT_MODE_MEASUREMENT_SEQ_FAULT = 426,
        AIMMA_REPLACEMENT_MODULE_LOOP_OPEN_THRESHOLD = 427,
        AIMMA_SBUS_SHORT_CIRCUIT_COUNTER_VALUE = 428,
        AIMMA_SBUS_SHORT_CIRCUIT_WARN_CROSSED = 429,
        AIMMA_SIREN_SOUND_PATTERN = 430,
        AIMMA_THRESHOLD_REFERENCE_LEVEL = 431,
        AIMMA_UNOFFICIAL_UD_MODE = 432,
        AIMMA_WARNING_LED_STATUS = 433
    }

    /// <summary>
    /// Data offsets of the mV AIM module image.
    /// </summary>
    public enum AIMMmVDataOffsets
    {
        AIMMV_DIAGNOSTICS_ANALOGUE_VALUE = 450
    }

    /// <summary>
    /// Data offsets of the DIM module image.
    /// </summary>
    public enum DIMDataOffsets
    {
        DIM_CHANNEL_A_CURRENT_STATE = 500,
        DIM_CHANNEL_A_EVENT_COUNTER = 501,
        DIM_CHANNEL_B_CURRENT_STATE = 502,
        DIM_CHANNEL_B_EVENT_COUNTER = 503,
        DIM_CHANNEL_C_CURRENT_STATE = 504,
        DIM_CHANNEL_C_EVENT_COUNTER = 505,
        DIM_COMMISSION_MODULE = 506,
        DIM_CONTACTS_TYPE_FOR_CHANNEL_A = 507,
        DIM_CONTACTS_TYPE_FOR_CHANNEL_B = 508,
        DIM_FIRMWARE_VERSION = 509
    }

    /// <summary>
    /// Data offsets of the ROM module image.
    /// </summary>
    public enum ROMDataOffsets
    {
        ROM_ACTIVE_SOURCE = 550,
        ROM_BACKUP_SOURCE_SELECT = 551,
        ROM_CHANGE_SOURCE = 552,
        ROM_COMMISSIONING_ENABLE = 553,
        ROM_COMMISSION_MODULE = 554,
        ROM_DELAY_HOLD_TIME_DELAYED = 555,
        ROM_DELAY_HOLD_TIME_REMAINING = 556,
        ROM_FACTORY_MODE = 557,
        ROM_FACTORY_MODE_STATUS = 558,
        ROM_GENERAL_FAULT = 559,
        ROM_PRIMARY_SOURCE_FAULT = 560,
        ROM_PRIMARY_SOURCE_SELECT = 561,
        ROM_SUBSTITUTION_SOURCE_SELECT = 562,
        ROM_TST_HOLD = 563,
        ROM_TST_HOLD_TIMER = 564,
        ROM_TST_HOLD_TIMER_REMAINING = 565
    }

    /// <summary>
    /// Data offsets of the local power supply image.
    /// </summary>
    public enum PowerSupplyLocalDataOffsets
    {
        POWER_SUPPLY_18V_CURRENT = 600,
        POWER_SUPPLY_18V_VOLTAGE = 601,
        POWER_SUPPLY_BATTERY_STATUS = 602,
        POWER_SUPPLY_EXTERNAL_POWER_VOLTAGE = 603
    }

    /// <summary>
    /// Codes a module answers for two-state and enumerated settings; 0 is no code.
    /// </summary>
    public enum BooleanResponseCodes
    {
        AIMMA_MOD_ADD_READY = 1,
        AIMMA_NOT_MOD_ADD_READY = 2,
        AIMMA_SIREN_LED_DISABLE = 3,
        AIMMA_SIREN_LED_ENABLE = 4,
        AIM_SIREN_LED_DISABLE = 5,
        AIM_SIREN_LED_ENABLE = 6,
        AimMaInputTypeSink = 7,
        AimMaInputTypeSource = 8,
        DIM_CONTACTS_TYPE_FOR_CHANNEL_NORMALLY_CLOSE = 9,
        DIM_CONTACTS_TYPE_FOR_CHANNEL_NORMALLY_OPEN = 10,
        DIM_CONTACTS_TYPE_FOR_CHANNEL_OSRENDD = 11,
        DIM_CONTACTS_TYPE_NORMALLY_CLOSE = 12,
        DIM_CONTACTS_TYPE_NORMALLY_OPEN = 13,
        DISABLE = 14,
        DISABLE_FOR_DIM_COMMISSION_MODULE = 15,
        DISABLE_FOR_ROM_COMMISSION_MODULE = 16,
        DISABLE_PROJECT_CHECKSUM_AVAILABILITY = 17,
        DeEnergized = 18,
        Disabled = 19,
        ENABLE = 20,
        ENABLE_FOR_DIM_COMMISSION_MODULE = 21,
        ENABLE_FOR_ROM_COMMISSION_MODULE = 22,
        ENABLE_PROJECT_CHECKSUM_AVAILABILITY = 23,
        Enabled = 24,
        Energized = 25,
        FALSE = 26,
        Falling = 27,
        HUSH_ACTIVE = 28,
        KACK_DURATION_500MS = 29,
        KACK_DURATION_BY_READY_STATUS = 30,
        Latching = 31,
        Master = 32,
        NA = 33,
        NORMAL_OPERATION_MODE = 34,
        NonLatching = 35,
        Normal = 36,
        NormallyClosed = 37,
        NormallyOpen = 38,
        OPSCSCSupervised = 39,
        OPSCSupervised = 40,
        OPSCUnSupervised = 41,
        POWER_SUPPLY_BATTERY_FAULTY = 42,
        POWER_SUPPLY_BATTERY_OK = 43,
        POWER_SUPPLY_EXTERNAL_POWER_INVALID = 44,
        POWER_SUPPLY_EXTERNAL_POWER_VALID = 45,
        Pulse = 46,
        ROM_FACTORY_MODE_DISABLE = 47,
        ROM_FACTORY_MODE_ENABLE = 48,
        Rising = 49,
        Steady = 50,
        TRUE = 51,
        Trip = 52,
        Warning = 53
    }

    /// <summary>
    /// The five module types; each has several names that share one value.
    /// </summary>
    public enum ChannelTypes
    {
        AIM = 1,
        AIMmA = 1,
        MmA = 1,
        AIMmV = 2,
        MmV = 2,
        DIM = 3,
        ROM = 4,
        COB = 4,
        PSU = 5,
        LPSU = 5,
        POWERSUPPLY_LOCAL = 5
    }

    /// <summary>
    /// Object types of a logged event.
    /// </summary>
    public enum ObjectTypes
    {
        CONTROLLER = 0,
        Channel = 1,
        Datalogger = 2,
        IO_CONNECTION_OBJECT = 3,
        LINKAI_OBJECT = 4,
        LINKAO_OBJECT = 5,
        LINKDI_OBJECT = 6,
        Modem = 7,
        NETWORK_OBJECT = 8,
        SubUnit = 9,
        Unit = 10,
        Workstation = 11
    }

    /// <summary>
    /// Event categories.
    /// </summary>
    public enum Eventcatagory
    {
        CATEGORY_ALARMS = 0,
        CATEGORY_CHANGEOFSTATE = 1,
        CATEGORY_OPERATIONS = 2,
        CustomEvent = 3,
        CustomSetPointEvent = 4,
        SystemState = 5,
        UserActivity = 6
    }

    /// <summary>
    /// Event description IDs of the workstation events.
    /// </summary>
    public enum EventType
    {
        AccessToCredentials = 1,
        AddUser = 2,
        AlarmServerFailureDetected = 3,
        AlarmServerFailureRecovered = 4,
        BackupEvent = 5,
        ChangingAnotherUserCredential = 6,
        CredentialsAdded = 7,
        CredentialsDeleted = 8,
        CredentialsLogInFailure = 9,
        CredentialsLogInSuccess = 10,
        CredentialsLogOff = 11,
        CredentialsPrintReport = 12,
        CredentialsUpdated = 13,
        DataFileBackup = 14,
        DataFileRestore = 15,
        DatabaseRestoreComplete = 16,
        DatabaseRestoreStarted = 17,
        DeleteUser = 18,
        ErrorIsDetected = 19,
        EventServerFailureDetected = 20,
        EventServerFailureRecovered = 21,
        IODaServerFailureDetected = 22,
        IODaServerFailureRecovered = 23,
        LoginFailure = 24,
        PowerUp = 25,
        ScreenSave = 26,
        SetPointChanged = 27,
        UpdateUser = 28,
        UserLogIn = 29,
        UserLogOff = 30,
        UsercredentialChanged = 31
    }

    /// <summary>
    /// Alarm values.
    /// </summary>
    public enum AlarmType
    {
        ALARM_ON = 0,
        SdCardFullEvent = 1
    }

    /// <summary>
    /// Schematic object types.
    /// </summary>
    public enum AnviseSchmObjectTypes
    {
        SCHM_Object_SD_Card = 0
    }

    /// <summary>
    /// Event type of an input: 0 alarm, 1 fault, 2 warning, 3 remote interaction.
    /// </summary>
    public enum PsuEventType
    {
        Alarm = 0,
        Fault = 1,
        Warning = 2,
        RemoteInteraction = 3
    }

    /// <summary>
    /// Supervision of the local power supply input.
    /// </summary>
    public enum LocalPSUSupervisionType
    {
        UnSupervised = 0,
        SupervisedOC = 1,
        SupervisedSCOC = 2,
        SupervisedSCOCNormalState = 3
    }

    /// <summary>
    /// Results of the IO data server and of the log stores.
    /// </summary>
    public enum IoDSErrors
    {
        DataNoticeSetFailure = 0,
        GUID_FLASH_FAILED = 1,
        NOERROR = 2,
        OPERATION_SUCCESS = 3,
        SRAMHealthFailure = 4,
        SRAM_INVALID_CHECKSUM = 5,
        SRAM_READ_FAIL = 6,
        SUCCESS = 7,
        WARMSTART_OPERATION_SUCCESS = 8
    }

    /// <summary>
    /// IO data server request types.
    /// </summary>
    public enum IoDSMessageTypes
    {
        GUID_REQUEST = 0
    }

    /// <summary>
    /// Destinations of an IO data server message.
    /// </summary>
    public enum DestinationTypes
    {
        DT_IODS = 0
    }

    /// <summary>
    /// GUID request operations.
    /// </summary>
    public enum GUIDOperations
    {
        READ = 0,
        WRITE = 1
    }

    /// <summary>
    /// Results of a web licence key check.
    /// </summary>
    public enum LicenseKeyResult
    {
        CorrectAnnualLicense = 0,
        CorrectLifetimeLicense = 1,
        CorrectQuaterlyLicense = 2,
        ExpiredMaxActivationDate = 3,
        IncorrentLicenseKey = 4,
        NotForThisUnit = 5
    }

    /// <summary>
    /// Licence type held in byte 15 of a licence key.
    /// </summary>
    public enum LicenseType
    {
        Quaterly = 0,
        Annual = 1,
        Lifetime = 2
    }

    /// <summary>
    /// Interaction mode of the panel.
    /// </summary>
    public enum SystemInteraction
    {
        Drag = 0
    }

    /// <summary>
    /// Result of a CCB selection layer step.
    /// </summary>
    public enum CcbSLFunctionResult
    {
        Success = 0,
        Failure = 1
    }

    /// <summary>
    /// Threads that ThreadUtility registers and monitors, by thread name.
    /// </summary>
    public enum ApplicationThreads
    {
        CcbSelectionLayer = 0,
        CcbDataClient = 1,
        IODataServer = 2,
        CobDataServer = 3,
        SystemImageManager = 4
    }

    /// <summary>
    /// Source of a CCB selection layer message: 1 Pcial, 2 CcbSLCommon.
    /// </summary>
    public enum CcbSLMessageSource
    {
        Pcial = 1,
        CcbSLCommon = 2
    }

    /// <summary>
    /// 0: command to the given module only, 1: command to all modules.
    /// </summary>
    public enum LinkCommandType
    {
        SingleModule = 0,
        AllModules = 1
    }

    /// <summary>
    /// 0 highest, 1 medium, 2 low, 3 sequential (waits for the previous command).
    /// </summary>
    public enum LinkCommandPriority
    {
        Highest = 0,
        Medium = 1,
        Low = 2,
        Sequential = 3
    }

    /// <summary>
    /// State of a module.
    /// </summary>
    public enum ModuleState
    {
        On = 0,
        Off = 1,
        Sleep = 2
    }

    /// <summary>
    /// Source address byte of a driver frame.
    /// </summary>
    public enum SourceTypes : byte
    {
        Pcial = 1,
        CcbSLCommon = 2
    }

    /// <summary>
    /// Request type byte of a driver frame.
    /// </summary>
    public enum RequestType : byte
    {
        Read = 0,
        Write = 1
    }

    /// <summary>
    /// Progress of a driver message.
    /// </summary>
    public enum MessageProgress
    {
        New = 0,
        Sent = 1,
        Completed = 2
    }

    /// <summary>
    /// Module types of the configuration tree.
    /// </summary>
    public enum ModuleType
    {
        AIM = 1,
        DIM = 3,
        ROM = 4,
        PSU = 5
    }

    /// <summary>
    /// Enable state of a channel.
    /// </summary>
    public enum ChannelStates
    {
        Disabled = 0,
        Enabled = 1
    }

    /// <summary>
    /// Whether a trend point holds a valid value.
    /// </summary>
    public enum TrendLogStatus : byte
    {
        Valid = 0,
        Invalid = 1
    }

    /// <summary>
    /// Why a trend point is not valid.
    /// </summary>
    public enum TrendLogStatusDetail : byte
    {
        None = 0,
        Fault = 1,
        Inhibit = 2
    }

    /// <summary>
    /// Roles of a panel user.
    /// </summary>
    public enum UserRoles
    {
        User = 0,
        Engineer = 1,
        Admin = 2
    }
}
