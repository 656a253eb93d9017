namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Keys used with the internal message box
    /// </summary>
    public static class MesageBoxUtility
    {

        /// <summary>
        /// These strings are used as lookup keys, so their exact spelling must not change even
        /// where it looks misspelt.
        /// </summary>
        public const string LINK_MESSAGE = "LinkMessgae";
        public const string MSG_BOX_RESULT = "MsgBoxResult";
    }

    /// <summary>
    /// Which Decision Taken By employee 
    /// </summary>
    public enum MessageBoxResult
    {
        /// <summary>
        /// None is zero and is the default when no choice has been made.
        /// </summary>
        None,
        Yes,
        No,
        Cancel,
        Ok,
        YesToAll,
        NoToAll
    }
}
