using System;
using System.Collections.Generic;
using Link.Cob.LinkInterfaces;
using System.Security.Permissions;
using System.MessagingCE;

namespace Link.Cob.NonSafe.Utility
{   
    /// <summary>
    /// Binary serialization also covers the IExternalCommunication field, so any object assigned to
    /// it must itself be serializable.
    /// </summary>
    [global::System.Serializable]
    public class CcbDCRequestMessage :  ICcbMessage
    {
        public static int COMMAND_RETRY_COUNTER = 3;
        List<byte> apduRequest;
        IExternalCommunication extCommSource;
        int iTimingExpectation;
        int webRequestID = 0;

        /// <summary>
        /// Number of retries for each Command
        /// </summary>
        public int CommandRetryCount { get; set; }

        /// <summary>
        /// Apdu Request for DC Messages.
        /// Request is given by webservice in Byte Array
        /// </summary>
        public List<byte> ApduRequest
        {
            get { return apduRequest; }
            set { apduRequest = value; }
        }

        /// <summary>
        /// When 0, Command is send only to given module(based on Module Id)
        /// When 1, Command is send to all modules(all dc)
        /// </summary>
        public LinkCommandType LinkCommandType { get; set; }

        /// <summary>
        /// Priority for the Command(0 - Highest Priority 1 - Medium Priority 2 - Low Priority 3 - Sequential Command, Next 
        /// command has to wait till previous command is completed)
        /// </summary>
        public LinkCommandPriority LinkCommandPriority { get; set; }

        public int WebRequestID
        {
            get { return webRequestID; }
            set { webRequestID = value; }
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

        /// <summary>
        /// ApduRequest starts as an empty list rather than null.
        /// </summary>
        public CcbDCRequestMessage()
        {
            ApduRequest = new System.Collections.Generic.List<byte>();
            // The default is set to 3 directly, so changing COMMAND_RETRY_COUNTER does not change
            // the retry count of new messages.
            CommandRetryCount = 3;
        }

        ~CcbDCRequestMessage()
        {
            // This runs on finalization and empties the list itself, so any other holder of the
            // same list sees it emptied.
            if (ApduRequest != null)
            {
                ApduRequest.Clear();
                ApduRequest = null;
            }
        }
    }
}
