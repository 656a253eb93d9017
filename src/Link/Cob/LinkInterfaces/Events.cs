/*
 * Controller event description IDs as ushort constants numbered 1 to 21 without gaps, the same
 * type as EventData.EventDesriptionID. EventType also starts at 1, so an ID alone does not say
 * which of the two sets it comes from.
 */
namespace Link.Cob.LinkInterfaces
{
    /// <summary>
    /// Event description IDs of the controller events.
    /// </summary>
    public static class Events
    {
        /// <summary>
        /// IDs 1 to 4 cover calibration: changes by the admin, engineering and user roles, and a
        /// failed calibration.
        /// </summary>
        public const ushort COB_CAL_ADMIN_CHANGE = 1;
        public const ushort COB_CAL_ENGINEERING_CHANGE = 2;
        public const ushort COB_CAL_FAILED = 3;
        public const ushort COB_CAL_USER_CHANGE = 4;
        public const ushort COB_FACTORY_CHANGE = 5;
        public const ushort COB_SETTINGS_ADMIN_CHANGE = 6;
        public const ushort COB_SETTINGS_ENGINEERING_CHANGE = 7;
        public const ushort COB_SETTINGS_USER_CHANGE = 8;
        /// <summary>
        /// WiFi settings changes repeat the admin, engineering and user split of IDs 6 to 8 as 9 to
        /// 11.
        /// </summary>
        public const ushort COB_SETTINGS_WIFI_ADMIN_CHANGE = 9;
        public const ushort COB_SETTINGS_WIFI_ENGINEERING_CHANGE = 10;
        public const ushort COB_SETTINGS_WIFI_USER_CHANGE = 11;
        public const ushort COB_SYSTEM_SRAM_FAIL = 12;
        public const ushort EXTERNAL_COMM_BACK = 13;
        public const ushort EXTERNAL_COMM_FAIL = 14;
        public const ushort INTERNAL_COMM_LOST = 15;
        public const ushort INTERNAL_COMM_NA = 16;
        public const ushort INTERNAL_COMM_NA_LOST = 17;
        public const ushort INTERNAL_COMM_NA_RECOVERED = 18;
        public const ushort OBJECT_INPUT_DISABLED = 19;
        public const ushort OBJECT_INPUT_STATUS = 20;
        public const ushort OBJECT_INPUT_STATUS_RECOVERED = 21;
    }
}
