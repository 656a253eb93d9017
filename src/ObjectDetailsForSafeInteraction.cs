using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// This class used for Hold Release commission Safe interaction
    /// </summary>
    public class ObjectDetailsForSafeInteraction
    {
        public int ObjectId;
        public string TagName;
        public int ObjectType;
        public int ClientID;
        public int AlarmID;
        public AckEventType AckEventType;


        /// <summary>
        /// Field-by-field copy; value fields are copied, while TagName is shared, which is harmless
        /// because strings are immutable.
        /// </summary>
        public ObjectDetailsForSafeInteraction ShallowCopy()
        {
            return (ObjectDetailsForSafeInteraction)this.MemberwiseClone();
        }
    }
}
