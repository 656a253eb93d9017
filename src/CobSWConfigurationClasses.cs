using System;
using System.Collections.Generic;
using Link.Cob.LinkInterfaces;


namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Its Module Node Descriptor 
    /// </summary>
    public class ModuleNodeDescriptor
    {
        /// <summary>
        /// No accessors exist for these fields, so they can be read only inside this class. The
        /// UDID list is kept by reference; the caller's list is shared, not copied.
        /// </summary>
        List<byte> Udid = null; // UDID
        int iModID = 0; // ModuleID
        ModuleType enumModuleType;

        /// <summary>
        /// Constructor
        /// </summary>
        public ModuleNodeDescriptor(int iModuleID, List<byte> lstbyteUdid, ModuleType moduleType)
        {
            // Parameter order is module ID first, unlike ChannelNodeDescriptor, which takes
            // channel ID first.
            iModID = iModuleID;
            Udid = lstbyteUdid;
            enumModuleType = moduleType;
        }
    }

    /// <summary>
    /// Its for the Channel Node Descriptor
    /// </summary>
    public class ChannelNodeDescriptor
    {
        /// <summary>
        /// Module and physical IDs are fixed at construction. ChannelID and the enable state can be
        /// changed through their setters.
        /// </summary>
        int iChID = 0; // ChannelID
        int iModID = 0;  // ModuleID
        int iPhysicalChID = 0;
        ChannelStates channelEnableState;

        /// <summary>
        /// Physical Channel ID is which is unique identity of the channel in the software (Channel ID sometime is not unique id)
        /// </summary>
        public int PhysicalChID
        {
            get { return iPhysicalChID; }
        }

        /// <summary>
        /// Channel ID in int32 type
        /// </summary>
        public int ChannelID
        {
            get
            {
                return iChID;
            }
            set
            {
                iChID = value;
            }
        }

        /// <summary>
        /// Module ID in int32 type
        /// </summary>
        public int ModuleID
        {
            get
            {
                return iModID;
            }
        }

        /// <summary>
        /// Channel enable state
        /// </summary>
        public ChannelStates ChannelEnableState
        {
            get { return channelEnableState; }
            set { channelEnableState = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iModuleID"></param>
        /// <param name="iChannelID"></param>
        public ChannelNodeDescriptor(int iChannelID, int iModuleID, int iPhysicalChannID, ChannelStates chEnableState)
        {
            iChID = iChannelID;
            iModID = iModuleID;
            iPhysicalChID = iPhysicalChannID;
            channelEnableState = chEnableState;
        }
    }

    /// <summary>
    /// Stores the parameters associated with the Master PSU entity
    /// </summary>
    public class MasterPsuNodeDescriptor
    {
        /// <summary>
        /// To Store the PSU ID
        /// </summary>
        int iPsuId = 0;

        /// <summary>
        /// List to store the UD-ID corresponding to the PSU
        /// </summary>
        List<byte> lstPsuUdId = null;

        /// <summary>
        /// State of the PSU
        /// </summary>
        ModuleState iPsuState;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iMasterPsuId">MasterPSU Id</param>
        /// <param name="lstMasterPsuUdId">MasterPSU Ud Id</param>
        /// <param name="iMasterPsuState">Master PSU State</param>
        public MasterPsuNodeDescriptor(int iMasterPsuId, List<byte> lstMasterPsuUdId, ModuleState iMasterPsuState)
        {
            // Only the state is exposed. The ID and UDID list are stored here but cannot be read
            // back through this class.
            iPsuId = iMasterPsuId;
            lstPsuUdId = lstMasterPsuUdId;
            iPsuState = iMasterPsuState;
        }

        /// <summary>
        /// Property On/Off/Sleep
        /// </summary>
        public ModuleState MasterPsuState
        {
            get
            {
                return iPsuState;
            }
            set
            {
                iPsuState = value;
            }
        }
    }

    /// <summary>
    /// Stores the parameters associated with the PSU entity
    /// </summary>
    public class LocalPsuNodeDescriptor
    {
        /// <summary>
        /// PSU ID in int32 Type
        /// </summary>
        int iPsuId = 0;

        /// <summary>
        /// Psu Channel State
        /// </summary>
        ChannelStates channelEnableState;

        /// <summary>
        /// Psu Module ID
        /// </summary>
        int iModID = 1;

        /// <summary>
        /// Psu Module ID
        /// </summary>
        public int ModuleID
        {
            // This is always 1 because neither the constructor nor any setter assigns iModID.
            get { return iModID; }
        }

        /// <summary>
        /// Local PSU ID
        /// </summary>
        public int LocalPsuId
        {
            get
            {
                return iPsuId;
            }
            set
            {
                iPsuId = value;
            }
        }

        /// <summary>
        /// Local PSU channel Enable
        /// </summary>
        public ChannelStates ChannelEnableState
        {
            get { return channelEnableState; }
            set { channelEnableState = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iLocalPsuId">Local PSU Id</param>
        /// <param name="iLocalPsuState">Local PSU State</param>
        public LocalPsuNodeDescriptor(int iLocalPsuId, ChannelStates iLocalPsuState)
        {
            // Module ID is not a parameter, so every local PSU reports module 1.
            iPsuId = iLocalPsuId;
            channelEnableState = iLocalPsuState;
        }
    }
}
