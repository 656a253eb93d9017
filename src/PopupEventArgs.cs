using System;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Each constructor fills only the fields for one kind of pop-up. All other fields keep their
    /// defaults: 0, null or false.
    /// </summary>
    public class PopupEventArgs : EventArgs
    {
        #region Fields
        private LinkSipType parameterName;
        private MessageBoxResult msgboxResult;
        private int iHr;
        private int iMin;
        private int iSec;
        private IDataProvider msgBoxResultData;
        private string resultString;
        private bool closeButtonClicked;
        private int selectedFunctionIndex = 0;

        #endregion
        #region Properties

        public int Hour
        {
            get { return iHr; }
        }
        /// <summary>
        /// Gets the minute.
        /// </summary>
        public int Minute
        {
            get { return iMin; }
        }
        /// <summary>
        /// Gets the seconds.
        /// </summary>
        public int Seconds
        {
            get { return iSec; }
        }
        /// <summary>
        /// Gets the value of communicated dataProvider which contain Message Box result data.
        /// </summary>
        public IDataProvider MsgBoxResultData
        {
            get { return msgBoxResultData; }
        }
        /// <summary>
        /// Gets the value of the MessageBoxResult.
        /// </summary>
        public MessageBoxResult MsgBoxResult
        {
            get { return msgboxResult; }
        }
        /// <summary>
        /// Gets the selected function index.
        /// </summary>
        /// <value>The selected function index.</value>
        public int SelectedFunctionIndex
        {
            get { return selectedFunctionIndex; }
        }

        /// <summary>
        /// Gets the result string.
        /// </summary>
        public string ResultString
        {
            get { return resultString; }
        }
        /// <summary>
        /// Gets or sets the data provider.
        /// </summary>
        /// <value>The data provider.</value>
        public DataProvider DataProvider { get; set; }
        /// <summary>
        /// Gets or sets the parameter name.
        /// </summary>
        /// <value>The parameter name.</value>
        public LinkSipType SipType
        {
            get
            {
                return parameterName;
            }
            set
            {
                parameterName = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether [close button clicked].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [close button clicked]; otherwise, <c>false</c>.
        /// </value>
        public bool CloseButtonClicked
        {
            get { return closeButtonClicked; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Used for option choices. popupResult becomes SelectedFunctionIndex, not a
        /// MessageBoxResult.
        /// </summary>
        public PopupEventArgs(int popupResult, string resStr)
        {
            selectedFunctionIndex = popupResult;
            resultString = resStr;
            closeButtonClicked = false;
        }

        public PopupEventArgs(string resStr)
        {
            resultString = resStr;
        }

        public PopupEventArgs(string resStr, string selectedString)
        {
            // Only this overload creates DataProvider; every other constructor leaves it null
            // unless a caller sets it afterwards.
            DataProvider = new DataProvider();
            DataProvider["ResultString"] = resStr;
            DataProvider["SelectedString"] = selectedString;
            resultString = resStr;
        }

        public PopupEventArgs(string resStr, bool isCloseButtonClicked)
        {
            resultString = resStr;
            closeButtonClicked = isCloseButtonClicked;
        }

        public PopupEventArgs(IDataProvider iMsgBoxResult)
        {
            msgBoxResultData = iMsgBoxResult;
            // Assumes the provider holds a "MsgBoxResult" entry whose value can be cast to
            // MessageBoxResult; otherwise the cast throws here, in the constructor.
            msgboxResult = (MessageBoxResult)iMsgBoxResult[MesageBoxUtility.MSG_BOX_RESULT];
        }

        public PopupEventArgs(int iHour, int iMinute, int iSeconds)
        {
            iHr = iHour;
            iMin = iMinute;
            iSec = iSeconds;
            closeButtonClicked = false;
        }
        /// <summary>
        /// Hour stays 0 for minute-and-second pickers.
        /// </summary>
        public PopupEventArgs(int iMinute, int iSeconds)
        {
            iMin = iMinute;
            iSec = iSeconds;
            closeButtonClicked = false;
        }
        /// <summary>
        /// For hour-and-minute pickers, which have the seconds disabled; Seconds stays 0.
        /// </summary>
        public PopupEventArgs(int iHour, int iMinute, bool isSecondDisabled)
        {
            if (isSecondDisabled)
            {
                iMin = iMinute;             
                iHr = iHour;
                closeButtonClicked = false;
            }
        }      
        #endregion
    }
}
