using System.Collections.Generic;
using System.Linq;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Its used to carry the data for request from the IoDS Communication
    /// </summary>
    public class IoDSRequestMessage : IIoDSMessage
    {
        /// <summary>
        /// This class is a plain holder with no validation. Every reference property stays null
        /// until assigned.
        /// </summary>
        private IExternalCommunication extCommSource;
        private byte requestID;
        private int iTimingExpectation;
        private DestinationTypes destination;
        private IoDSMessageTypes ioDSMsgType;
        private IDataProvider requestData;

        /// <summary>
        /// Describes the initial timing expectation of this message 
        /// This value is to be added to timing expectation shared 
        /// by Osal Queue Service
        /// </summary>
        public int TimingExpectation
        {
            get { return iTimingExpectation; }
            set { iTimingExpectation = value; }
        }

        /// <summary>
        /// Describes the source of a message 
        /// </summary>
        public IExternalCommunication IExtCommunicationSource
        {
            get { return extCommSource; }
            set { extCommSource = value; }
        }

        /// <summary>
        /// Describes the Destination of a message 
        /// </summary>
        public DestinationTypes Destination
        {
            get { return destination; }
            set { destination = value; }
        }

        /// <summary>
        /// Describes the IoDS Message Types to describe the messag type
        /// </summary>
        public IoDSMessageTypes IoDSMessageType
        {
            get { return ioDSMsgType; }
            set { ioDSMsgType = value; }
        }

        /// <summary>
        /// Describes the request data of a message
        /// </summary>
        public IDataProvider RequestData
        {
            // The provider is held by reference and is not copied.
            get { return requestData; }
            set { requestData = value; }
        }

        /// <summary>
        /// Its described the request ID used by the IoDS Communication
        /// </summary>
        public byte RequestID
        {
            // Range is 0–255. A wider value cast into it wraps, for example 256 becomes 0.
            get { return requestID; }
            set { requestID = value; }
        }
    }
}
