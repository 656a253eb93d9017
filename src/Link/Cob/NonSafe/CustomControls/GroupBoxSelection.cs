/*
 * Names each UI selection or button click with a fixed integer from 0 to 14, every value unique,
 * so a click can be passed or compared as one enum.
 */
namespace Link.Cob.NonSafe.CustomControls
{
    public enum GroupBoxSelection
    {
        FirstGroupBoxClick =0,
        SecondGroupBoxClick = 1,
        ThirdGroupBoxClick =2,
        FourthGroupBoxClick = 3,
        AcceptClick =4,
        BackClick =5,
        SkipClick = 6,
        OkClick = 7,
        SensorCatalogueBasic = 8,
        CopyFromConfiguredChannelBasic =9,
        NextClick = 10,
        ExitClick = 11,
        EditSettingsButtonClick = 12,
        SendClick=13,
        RejectClick=14,
        
    }
}
