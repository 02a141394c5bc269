namespace talribex.personal.hardware.Protocol
{
    /// <summary>
    /// Command codes of the device, sent as byte 1 of every frame and echoed in the answer.
    /// The program names the commands in three ways: the codec names (CODE_Type..., CODE_Get...,
    /// as Protocol encodes and decodes them), the names DeviceInterface sends (QUERY_...,
    /// CODE_REQUEST_...) and the names MainForm shows answers by (COMMAND_..., MODULE_...,
    /// DEVICE_...). Each command has one number; the other names are aliases of it.
    /// The numbers follow the order of Protocol.CreateCommandData; CODE_NOT_SET is 0.
    /// The status poll of DeviceInterface (AskIdentification, AskStatus, AskPresence) is the only
    /// sender of the requests whose answers MainForm shows (date, module, position, time, levels,
    /// battery, speed, direction), so each of its names stands for one of those commands.
    /// </summary>
    public enum Enum_commandCode : byte
    {
        CODE_NOT_SET = 0,

        CODE_TypeGetParam = 1,
        QUERY_PARAMETER_VALUE = CODE_TypeGetParam,
        COMMAND_GET = CODE_TypeGetParam,

        CODE_TypeSetParam = 2,
        CODE_UPDATE_PARAMETER_VALUE = CODE_TypeSetParam,

        CODE_TypeGetProductVersion = 3,
        CODE_REQUEST_FW_VERSION = CODE_TypeGetProductVersion,
        COMMAND_GET_FWVERSION = CODE_TypeGetProductVersion,

        CODE_InvokeBootLoader = 4,
        CODE_REQUEST_ENTER_BOOTLOADER_MODE = CODE_InvokeBootLoader,

        CODE_ForceMemsReset = 5,
        CODE_REQUEST_CALIBRATE_MEMS = CODE_ForceMemsReset,

        CODE_ForceSystemReset = 6,
        CODE_ForceFactoryReset = 7,
        CODE_OpenAudio = 8,

        CODE_GetLastPosition = 9,
        QUERY_STATUS = CODE_GetLastPosition,
        MODULE_FIND = CODE_GetLastPosition,

        CODE_GetLastUtcDate = 10,
        REQUEST_ANTIROBBERY_PARAMETERS = CODE_GetLastUtcDate,
        MODULE_UTCDATE = CODE_GetLastUtcDate,

        CODE_GetLastUtcTime = 11,
        CODE_REQUEST_ANTIROBBERY_SAMPLE = CODE_GetLastUtcTime,
        MODULE_UTCTIME = CODE_GetLastUtcTime,

        CODE_GetBatteryVoltage = 12,
        CODE_REQUEST_CHRONOS_INFO = CODE_GetBatteryVoltage,
        BATTERY_LEVEL = CODE_GetBatteryVoltage,

        CODE_SetDateTime = 13,

        CODE_GetEventHeader = 14,
        CODE_REQUEST_EVENTS_PAGE_COUNTER = CODE_GetEventHeader,

        CODE_GetEventData = 15,
        QUERY_EVENTS_PAGE = CODE_GetEventData,

        CODE_PauseEventLog = 16,
        CODE_EVENT_LOG_DISABLE = CODE_PauseEventLog,

        CODE_ResumeEventLog = 17,
        CODE_EVENT_LOG_ENABLE = CODE_ResumeEventLog,

        CODE_ClearAllEvents = 18,
        CODE_RESET_EVENTS_PAGE_COUNTER = CODE_ClearAllEvents,

        CODE_ForceTestCall = 19,

        CODE_GetGpsLevel = 20,
        CODE_REQUEST_DOLL_PRESENCE = CODE_GetGpsLevel,
        MODULE_SIGNAL = CODE_GetGpsLevel,

        CODE_GetGsmLevel = 21,
        CODE_REQUEST_BELT_PRESENCE = CODE_GetGsmLevel,
        MODULE_GSMLEVEL = CODE_GetGsmLevel,

        CODE_GetGsmImei = 22,
        QUERY_IMEI = CODE_GetGsmImei,
        MODULE_IMEI = CODE_GetGsmImei,

        CODE_GetBatteryLevel = 23,
        CODE_REQUEST_BRACELET_PRESENCE = CODE_GetBatteryLevel,
        DEVICE_CALL = CODE_GetBatteryLevel,

        CODE_CloseAudio = 24,

        CODE_TypeGetProductDate = 25,
        CODE_REQUEST_LOCK_SIM_ABILITATION_FLAG = CODE_TypeGetProductDate,
        COMMAND_GET_BUILD_DATE = CODE_TypeGetProductDate,

        CODE_GetLastSpeed = 26,
        CODE_REQUEST_COMMUNICATION_INFO = CODE_GetLastSpeed,
        DEVICE_GPSSPEED = CODE_GetLastSpeed,

        CODE_GetLastDirection = 27,
        CODE_REQUEST_LED_BRIGHTNESS = CODE_GetLastDirection,
        DEVICE_GPSDIRECTION = CODE_GetLastDirection,

        CODE_BootFromOtherBank = 28,

        CODE_LockWithCurrentSim = 29,
        CODE_REQUEST_LOCK_SIM_COMMAND = CODE_LockWithCurrentSim,
        DEVICE_ICCID = CODE_LockWithCurrentSim,

        CODE_GetGSMModuleInfo = 30,
        CODE_REQUEST_FLEET_CODE = CODE_GetGSMModuleInfo,
        FIRMWARE_MODEL = CODE_GetGSMModuleInfo,

        CODE_StartUnsolicitedMessages = 31,

        CODE_SetService = 32,
    }
}
