using System;
using System.Drawing;
using System.Windows.Forms;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Scrolls a control's content through a separate VScrollBar: GetScrollInfo gives the range of
    /// the content below the control's top, and SetScrollPos moves the content to a position.
    /// </summary>
    public class ScrollBarHelperExtension : IDisposable
    {
        /// <summary>
        /// Scroll range and page as the bar takes them: nMin..nMax spans the content height and
        /// nPage is the visible height; nPage is 0 when there is nothing to scroll.
        /// </summary>
        public struct SCROLLINFO
        {
            public int nMin;
            public int nMax;
            public int nPage;
        }

        private Control control;
        private int scrollPosition;

        public ScrollBarHelperExtension(Control ctrl)
        {
            control = ctrl;
        }

        public VScrollBar VScrollBar { get; set; }

        public SCROLLINFO GetScrollInfo()
        {
            SCROLLINFO info = new SCROLLINFO();
            int contentHeight = 0;
            foreach (Control child in control.Controls)
            {
                contentHeight = Math.Max(contentHeight, child.Bottom + scrollPosition);
            }
            if (contentHeight > control.ClientSize.Height)
            {
                info.nMax = contentHeight - 1;
                info.nPage = control.ClientSize.Height;
            }
            return info;
        }

        /// <summary>
        /// Moves the content so that the given position is at the control's top.
        /// </summary>
        public void SetScrollPos(int value, int smallChange)
        {
            int offset = scrollPosition - value;
            foreach (Control child in control.Controls)
            {
                child.Location = new Point(child.Left, child.Top + offset);
            }
            scrollPosition = value;
        }

        public void Dispose()
        {
            if (VScrollBar != null)
            {
                if (VScrollBar.Parent != null)
                {
                    VScrollBar.Parent.Controls.Remove(VScrollBar);
                }
                VScrollBar.Dispose();
                VScrollBar = null;
            }
            control = null;
        }
    }
}
