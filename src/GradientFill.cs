/*
 * Paints a two-colour linear gradient over a rectangle by handing the Graphics' device context to
 * Win32Helper.GradientFill.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Link.Cob.NonSafe.Utility
{
    public sealed class GradientFill
    {
        /// <summary>
        /// The numeric value is cast to uint and passed as the fill mode argument.
        /// </summary>
        public enum FillDirection
        {
            LeftToRight = 0,
            TopToBottom = 1
        }
        /// <summary>
        /// Builds one gradient rectangle from two vertices, with startColor at the top-left corner
        /// and endColor at the bottom-right. It returns the bool result of the native call.
        /// </summary>
        public static bool Fill(Graphics gr, Rectangle rc,
                                Color startColor, Color endColor,
                                FillDirection fillDir)
        {
            Win32Helper.TRIVERTEX[] vert = new Win32Helper.TRIVERTEX[2];
            vert[0] = new Win32Helper.TRIVERTEX(rc.X, rc.Y, startColor);
            vert[1] = new Win32Helper.TRIVERTEX(rc.Right, rc.Bottom, endColor);
            Win32Helper.GRADIENT_RECT[] gRect = new Win32Helper.GRADIENT_RECT[] { new Win32Helper.GRADIENT_RECT(0, 1) };

            // A Graphics cannot be drawn on while its HDC is held, so the handle is released right
            // after the native call.
            IntPtr hdc = gr.GetHdc();
            bool bRet = Win32Helper.GradientFill(hdc, vert, (uint)vert.Length, gRect, (uint)gRect.Length, (uint)fillDir);
            gr.ReleaseHdc(hdc);

            return bRet;
        }
    }
}
