/*
 * Names which of a control's two buttons was clicked, with the first equal to zero.
 */
namespace Link.Cob.NonSafe.CustomControls
{
    public enum GroupBoxElementSelection
    {
        FirstButtonClicked = 0,
        SecondButtonClicked,
    }
}
