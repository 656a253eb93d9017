using System.Collections.Generic;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Marked serializable, so every field type must also be serializable for instances to be
    /// serialized; that includes the result and communication-source types.
    /// </summary>
    [System.Serializable]
    public class CcbDCResponseMessage : ICcbMessage
    {
        #region Fields

        private List<byte> apduResponse;
        private CcbSLFunctionResult ccbSLFunResult;
        private IExternalCommunication extCommSource;
        /// <summary>
        /// Matches this reply to the web service call it answers.
        /// </summary>
        private int webRequestID;

        #endregion

        #region Constructor

        /// <summary>
        /// Starts with an empty list so readers can enumerate replies without a null check, though
        /// the setter can still assign null.
        /// </summary>
        public CcbDCResponseMessage()
        {
            ApduResponse = new List<byte>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the serializable APDU list received from SL.
        /// </summary>
        /// <value>The Serializable APDUs.</value>
        public List<byte> ApduResponse
        {
            get { return apduResponse; }
            set { apduResponse = value; }
        }

        /// <summary>
        /// Gets or sets the ID for the web service call being answered.
        /// </summary>
        /// <value>The Web Request ID.</value>
        public int WebRequestID
        {
            get { return webRequestID; }
            set { webRequestID = value; }
        }

        /// <summary>
        /// Gets or sets the SL function result.
        /// </summary>
        /// <value>The SL function result.</value>
        public CcbSLFunctionResult CcbSLFunResult
        {
            get { return ccbSLFunResult; }
            set { ccbSLFunResult = value; }
        }

        /// <summary>
        /// Gets or sets the external communication source.
        /// </summary>
        /// <value>The i ext communication source.</value>
        public IExternalCommunication IExtCommunicationSource
        {
            get { return extCommSource; }
            set { extCommSource = value; }
        }

        #endregion

        #region ICcbMessage Members

        /// <summary>
        /// Gets or sets the type of the link command.
        /// </summary>
        /// <value>The type of the link command.</value>
        public LinkCommandType LinkCommandType { get; set; }

        /// <summary>
        /// Gets or sets the link command priority.
        /// </summary>
        /// <value>The link command priority.</value>
        public LinkCommandPriority LinkCommandPriority { get; set; }

        /// <summary>
        /// Gets or sets the command retry count.
        /// </summary>
        /// <value>The command retry count.</value>
        public int CommandRetryCount { get; set; }
        #endregion ICcbMessage Members
    }
}
