/*
 * Declares the WinCE GDI GradientFill entry and the vertex and rectangle structures it takes, laid
 * out sequentially so they marshal as the native ones. A caller fills a TRIVERTEX array with
 * points and colours, names two of them by index in a GRADIENT_RECT, and passes both arrays with
 * their counts and a mode.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// The WinCE GDI GradientFill call (coredll.dll) and its structures.
    /// </summary>
    public static class Win32Helper
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct TRIVERTEX
        {
            public int x;
            public int y;
            public ushort Red;
            public ushort Green;
            public ushort Blue;
            public ushort Alpha;

            public TRIVERTEX(int x, int y, Color color)
            {
                this.x = x;
                this.y = y;
                // GDI takes 16-bit colour channels; the 8-bit value goes in the high byte.
                Red = (ushort)(color.R << 8);
                Green = (ushort)(color.G << 8);
                Blue = (ushort)(color.B << 8);
                Alpha = (ushort)(color.A << 8);
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GRADIENT_RECT
        {
            /// <summary>
            /// Both values are indexes into the vertex array passed with the mesh.
            /// </summary>
            public uint UpperLeft;
            public uint LowerRight;

            public GRADIENT_RECT(uint upperLeft, uint lowerRight)
            {
                UpperLeft = upperLeft;
                LowerRight = lowerRight;
            }
        }

        [DllImport("coredll.dll", SetLastError = true, EntryPoint = "GradientFill")]
        public static extern bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, uint dwNumVertex,
                                               GRADIENT_RECT[] pMesh, uint dwNumMesh, uint dwMode);
    }
}
