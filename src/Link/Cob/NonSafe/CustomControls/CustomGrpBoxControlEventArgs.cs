using System;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.CustomControls
{
    /// <summary>
    /// Its for the custom control event data handling
    /// </summary>
    public class CustomGrpBoxControlEventArgs : EventArgs
    {
        /// <summary>
        /// No defaults are set, so the enum properties hold their zero value until assigned.
        /// </summary>
        private GroupBoxElementSelection clickedButton;
        private GroupBoxSelection grpBoxClick;
        
        // Its for the command parameter for the group box
        private IDataProvider data;

        /// <summary>
        /// Clicked element of the group box
        /// </summary>
        public GroupBoxElementSelection ClickedButton
        {
            get { return clickedButton; }
            set { clickedButton = value; }
        }

        /// <summary>
        /// Set the shared group box selection
        /// </summary>
        public GroupBoxSelection groupBoxClick
        {
            get { return grpBoxClick; }
            set { grpBoxClick = value; }
        }
        /// <summary>
        /// This stays null unless the code raising the event sets it. Handlers must allow for null.
        /// </summary>
        public IDataProvider CmdParameters
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }
    }
}
