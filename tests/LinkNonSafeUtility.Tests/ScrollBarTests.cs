/*
 * Checks LinkScrollBarHelper, which adds a vertical scroll bar beside a panel whose controls reach
 * below its visible height. Scrolling the bar moves those controls. The bar is added to the
 * panel's parent, and disposing the helper removes it again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Link.Cob.NonSafe.Utility;
using Xunit;

namespace LinkNonSafeUtility.Tests
{
    public class ScrollBarTests
    {
        [Fact]
        public void TallContentGetsABarThatScrollsIt()
        {
            using (Form form = new Form())
            {
                // The label ends at 250 + 50 = 300, well below the panel's 100-pixel height, so a
                // bar is needed.
                Panel panel = new Panel { Left = 10, Top = 20, Width = 100, Height = 100 };
                Label last = new Label { Top = 250, Height = 50 };
                panel.Controls.Add(last);
                form.Controls.Add(panel);

                LinkScrollBarHelper helper = new LinkScrollBarHelper();
                helper.SetVScrollBarWidth(panel, 20, 5);
                VScrollBar bar = form.Controls.OfType<VScrollBar>().Single();
                // The bar sits inside the panel's right edge (10 + 100 − 20 = 90) and takes the
                // panel's top and height.
                Assert.Equal(new[] { 90, 20, 100 }, new[] { bar.Left, bar.Top, bar.Height });
                // Maximum is the content bottom minus one (299). A page is the panel's client
                // height and a small step is the 5 passed in.
                Assert.Equal(new[] { 0, 299, panel.ClientSize.Height, 5 }, new[] { bar.Minimum, bar.Maximum, bar.LargeChange, bar.SmallChange });

                // Child controls shift up by the bar value (250 − 50 = 200), and a value of 0
                // restores 250.
                bar.Value = 50;
                Assert.Equal(200, last.Top);
                bar.Value = 0;
                Assert.Equal(250, last.Top);

                helper.Dispose();
                Assert.Empty(form.Controls.OfType<VScrollBar>());
            }
        }

        [Fact]
        public void NoBarWithoutContentAndNoControlWithoutParent()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel { Width = 100, Height = 100 };
                form.Controls.Add(panel);
                new LinkScrollBarHelper().SetVScrollBarWidth(panel, 20, 5);
                Assert.Empty(form.Controls.OfType<VScrollBar>());
            }
            // A panel with no parent makes the call throw.
            Assert.Throws<NullReferenceException>(() => new LinkScrollBarHelper().SetVScrollBarWidth(new Panel(), 20, 5));
        }
    }
}
