#region Using directives
using Link.Cob.LinkInterfaces;
using System.Collections.Generic;
#endregion

namespace Link.Cob.NonSafe.Utility
{   
    /// <summary>
    /// Convenience class to hold objects which stays persistent for any COB that has been decommissioned.
    /// </summary>
    public class ObjectDetailsForDecommissionChannel
    {
        #region Class Variables

        /// <summary>
        /// Record of a decommissioned channel, kept for later use; it holds no behaviour.
        /// </summary>
        public bool IsDecommissionChannel;
        public int ChannelId;
        public int ModuleId;
        public List<byte> ModuleUdId;
        public ChannelTypes ChannelType;

        #endregion
    }
}
