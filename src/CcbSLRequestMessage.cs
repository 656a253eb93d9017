using System;
using System.Collections.Generic;
using System.Linq;
using Link.Cob.LinkInterfaces;
using System.MessagingCE;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Binary serialization covers the IExternalCommunication field as well, so any object assigned
    /// to it must be serializable.
    /// </summary>
    [global::System.Serializable]
    public class CcbSLRequestMessage : ICcbMessage
    {
        SourceTypes sourceAddress;
        List<byte> apduRequest;
        CcbSLMessageSource ccbSLMessageSource;
        RequestType requestType;
        IExternalCommunication extCommSource;
        int iTimingExpectation;
        int webRequestID = 0;

        /// <summary>
        /// Denotes the SourceAddress of the Message for
        /// both PCIAL and CcbSLcommonAplGeneric
        /// </summary>
        public SourceTypes SourceAddress
        {
            get { return sourceAddress; }
            set { sourceAddress = value; }
        }

        /// <summary>
        /// Apdu Request for CcbSL Messages.
        /// Request is given by webservice in Byte Array
        /// </summary>
        public List<byte> ApduRequest
        {
            get { return apduRequest; }
            set { apduRequest = value; }
        }

        /// <summary>
        /// Timing Expectation for Messages requested by WebServer.
        /// If WebServer want the result immediately set this value to 0
        /// </summary>
        public int TimingExpectation
        {
            get { return iTimingExpectation; }
            set { iTimingExpectation = value; }
        }

        /// <summary>
        /// This denotes where the CcbSLMessage is from.
        /// 1 denotes Pcial
        /// 2 denotes CcbSLCommon
        /// </summary>
        public CcbSLMessageSource CcbSLMessageSource
        {
            // A new instance holds the enum's zero value here until it is set, which is neither 1
            // nor 2 from the list above.
            get { return ccbSLMessageSource; }
            set { ccbSLMessageSource = value; }
        }

        public RequestType RequestType
        {
            get { return requestType; }
            set { requestType = value; }
        }

        public IExternalCommunication IExtCommunicationSource
        {
            get
            {
                return extCommSource;
            }
            set
            {
                extCommSource = value;
            }
        }

        public int WebRequestID
        {
            get { return webRequestID; }
            set { webRequestID = value; }
        }

        /// <summary>
        /// Only ApduRequest is initialised here. Every other member keeps its type default,
        /// including a retry count of 0, unlike CcbDCRequestMessage, which starts at 3.
        /// </summary>
        public CcbSLRequestMessage()
        {
            ApduRequest = new System.Collections.Generic.List<byte>();
        }

        #region ICcbMessage Members

        /// <summary>
        /// When 0, Command is send only to given module(based on Module Id)
        /// When 1, Command is send to all modules(all dc)
        /// </summary>
        public LinkCommandType LinkCommandType
        {
            // This defaults to the enum's zero value until it is set.
            get;
            set;
        }

        /// <summary>
        /// Priority for the Command(0 - Highest Priority 1 - Medium Priority 2 - Low Priority 3 - Sequential Command, Next 
        /// command has to wait till previous command is completed)
        /// </summary>
        public LinkCommandPriority LinkCommandPriority
        {
            get;
            set;
        }

        /// <summary>
        /// Number of retries for each Command
        /// </summary>
        public int CommandRetryCount
        {
            // This is an auto-property with no initialiser, so it reads 0 until a sender sets it.
            get;
            set;
        }
        #endregion
    }
}
