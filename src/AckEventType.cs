namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Represents the type of event ack. This is the type of alarm to be cleared. 
    /// </summary>
    public enum AckEventType
    {
        /// <summary>
        /// None is zero and means no event type is selected.
        /// </summary>
        None,
        SystemEvent,
        SystemWarning,
        SystemFault
    }
}
