using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Link.Cob.NonSafe.Resources;
namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Places a separate VScrollBar over the right edge of a control and keeps the control's scroll
    /// position in step with it.
    /// </summary>
    public class LinkScrollBarHelper : IDisposable
    {
        ScrollBarHelperExtension helper;
        /// <summary>
        /// set vertical scroll bar 
        /// </summary>
        /// <param name="ctrl">target control,it must have parent</param>
        /// <param name="width">vertical scroll bar's width</param>
        public void SetVScrollBarWidth(Control ctrl, int width, int smallChange)
        {
            if (ctrl == null)
            {
                // Both checks must run first, because the bar is added to the parent's control
                // collection. A missing parent would leave nowhere to place it.
                throw new NullReferenceException("Control cannot be null");
            }
            if (ctrl.Parent == null)
            {
                throw new NullReferenceException("Control's parent cannot be null");
            }
            // Calling this again disposes the earlier helper and removes its bar.
            Dispose();
            helper = new ScrollBarHelperExtension(ctrl);

            //add a vScrollBar
            helper.VScrollBar = new VScrollBar();
            helper.VScrollBar.TabIndex = ctrl.TabIndex;
            helper.VScrollBar.ValueChanged += (sender, e) =>
            {
                helper.SetScrollPos(helper.VScrollBar.Value, helper.VScrollBar.SmallChange);
            };
            helper.VScrollBar.Width = width;
            helper.VScrollBar.Height = ctrl.Height;
            helper.VScrollBar.Top = ctrl.Top;
            // The bar overlaps the control's own right edge instead of sitting beside it, so the
            // layout width does not change.
            helper.VScrollBar.Left = ctrl.Left + ctrl.Width - helper.VScrollBar.Width;
            ctrl.Parent.Controls.Add(helper.VScrollBar);
            // Brings the bar to the front so it is drawn over the control it overlaps.
            helper.VScrollBar.BringToFront();
            //get sroll bar info
            var scrollInfo = helper.GetScrollInfo();
            //now set VScrollBar info
            helper.VScrollBar.Minimum = scrollInfo.nMin;
            helper.VScrollBar.Maximum = scrollInfo.nMax;
            helper.VScrollBar.LargeChange = scrollInfo.nPage;
            helper.VScrollBar.SmallChange = smallChange;
            //at first hide scroll bar
            if (scrollInfo.nPage < 1)
            {
                ctrl.Parent.Controls.Remove(helper.VScrollBar);
            }
        }
        /// <summary>
        /// Disposing more than once is allowed, because the helper reference is cleared after the
        /// first call.
        /// </summary>
        public void Dispose()
        {
            if (helper != null)
            {
                helper.Dispose();
            }
            helper = null;
        }
    }


}
