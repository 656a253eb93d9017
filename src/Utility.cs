using Link.Cob.NonSafe.CustomControls;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Link SIP Utility --> corresponding to AppCst.vb
    /// </summary>
    public enum LinkSipType
    {
        /// <summary>
        /// Members carry implicit values from zero in declaration order, so inserting a member
        /// shifts every later value.
        /// </summary>
        Username,
        Password,
        GasName,
        GasUnit,
        FieldDeviceName,
        SensorName,
        LocationTag,
        CustomChannelId,
        ConfirmPassword,
        ExistingPassword,
        SystemID,
        SystemIDConfirm
    }

    /// <summary>
    /// This enum represents the type of data used in selecting a channel. 
    /// </summary>
    public enum ChannelSelectionData
    {
        /// <summary>
        /// None is the default value, so an unset field of this type reads as no selection.
        /// </summary>
        None,
        SensorCatalogue,
        SensorCatalogueBasic,
        CustomSensor,
        ConfiguredChannel,
        ConfiguredChannelBasic,
    }
}
