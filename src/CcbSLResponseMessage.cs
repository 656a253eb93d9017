/*
 * Carries a selection layer reply as plain settable properties: the APDU response bytes, the step
 * result, the source address, the external communication source and the web request ID. It also
 * holds the command type, priority and retry count that ICcbMessage requires, and is marked
 * serializable.
 */
using System.Collections.Generic;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// The selection layer's answer: made from a driver message and turned into a DC response by
    /// CcbNonSafeMessageBuilder.
    /// </summary>
    [System.Serializable]
    public class CcbSLResponseMessage : ICcbMessage
    {
        private List<byte> apduResponse;

        public CcbSLResponseMessage()
        {
            // Starting with an empty list lets callers append bytes without a null check.
            ApduResponse = new List<byte>();
        }

        public List<byte> ApduResponse
        {
            get { return apduResponse; }
            set { apduResponse = value; }
        }

        public CcbSLFunctionResult CcbSLFunResult { get; set; }

        public SourceTypes SourceAddress { get; set; }

        public IExternalCommunication IExtCommunicationSource { get; set; }

        public int WebRequestID { get; set; }

        #region ICcbMessage Members

        public LinkCommandType LinkCommandType { get; set; }

        public LinkCommandPriority LinkCommandPriority { get; set; }

        public int CommandRetryCount { get; set; }

        #endregion ICcbMessage Members
    }
}
