/*
 * Static helpers for packing a BitArray into bytes, shortening a string to fit a pixel width with
 * GDI+ measurement, and converting between numbers, hex strings and byte arrays. The methods share
 * no state and can be called in any order. The bit packing and hex parsing helpers log exceptions
 * and return a default array instead of throwing, and the width helper falls back to the original
 * string.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;

namespace Link.Cob.NonSafe.Utility
{
    public class GeneralUtility
    {
        /// <summary>
        /// Packs bits least significant first: bit i goes to byte i / 8 at position i % 8, and the
        /// byte count is rounded up. For example, 10 bits give 2 bytes, with bits 8 and 9 in the
        /// low two bits of the second byte.
        /// </summary>
        public static byte[] ToByteArray(BitArray bits)
        {
            // This is returned as is if anything in the try throws, for example on a null
            // BitArray, so callers get an empty array rather than an exception.
            byte[] bytes = new byte[0];
            try
            {
                int arrayLength = bits.Count / 8;
                if (bits.Count % 8 != 0)
                    arrayLength++;

                bytes = new byte[arrayLength];
              
                int byteIndex = 0, bitIndex = 0;

                for (int i = 0; i < bits.Count; i++)
                {
                    if (bits[i])
                        bytes[byteIndex] |= (byte)(1 << bitIndex);

                    bitIndex++;

                    if (bitIndex == 8)
                    {
                        bitIndex = 0;
                        byteIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine("GeneralUtility.ToByteArray " + ex.Message + ex.StackTrace);
            }
            return bytes;
        }

        /// <summary>
        /// Returns strTemp unchanged if its measured width is below controlWidth. Otherwise it
        /// returns the longest prefix whose width stays under controlWidth minus the ellipsis width
        /// and a 3-pixel margin, followed by "...". Any exception during measuring yields the
        /// original string.
        /// </summary>
        public static string calculateStringAsControlWidth(string strTemp, System.Drawing.Graphics graphics, System.Drawing.Font controlFont, float controlWidth)
        {

            string controlString = string.Empty;
            string newString = "...";

            try
            {
                int strWidth, strSymbolWidth, sumWidth = 0, counter = 0;
                // The Graphics passed in belongs to the caller, so it is only measured with, never
                // disposed.
                {

                    // Convert.ToInt32 rounds widths to whole pixels before they are compared.
                    strWidth = Convert.ToInt32(graphics.MeasureString(strTemp, controlFont).Width);
                    strSymbolWidth = Convert.ToInt32(graphics.MeasureString(newString, controlFont).Width);

                    if (strWidth < controlWidth)
                    {

                        controlString = strTemp;
                    }
                    else
                    {

                        for (int i = 0; i < strTemp.Length; i++)
                        {
                            // Characters are added one at a time and the prefix is remeasured
                            // after each one. Once the width passes the limit, counter equals the
                            // prefix length, so Substring(0, counter - 1) drops the last
                            // character. For example, with a limit of 80 and prefix widths of 70
                            // then 84, the 70-pixel prefix is kept.
                            if (sumWidth < (controlWidth - (strSymbolWidth + 3)))
                            {
                                controlString += strTemp[i];
                                sumWidth = Convert.ToInt32(graphics.MeasureString(controlString, controlFont).Width);
                                counter++;
                                if (sumWidth > (controlWidth - (strSymbolWidth + 3)))
                                {

                                    controlString = controlString.Substring(0, counter - 1);
                                    break;
                                }

                            }
                        }
                        // If every character fits under the limit, the full string is kept without
                        // the ellipsis.
                        if (controlString.Length != strTemp.Length)
                            controlString = controlString + newString;
                    }
                }
            }
            catch (Exception ex)
            {

                controlString = strTemp;
            }

            return controlString;
        }
        
        /// <summary>
        /// Builds hex digits with repeated % 16 and / 16 on a decimal. Decimal division keeps the
        /// fraction, so the loop ends once the value falls below 1, and the int cast truncates each
        /// digit. For 255: 255 % 16 = 15 gives F, 255 / 16 = 15.9375 gives F again, then 0.996
        /// stops the loop, so the result is FF. A single digit is padded to two, zero gives 00, and
        /// a negative value gives an empty string.
        /// </summary>
        public static string DecToHex(decimal decim)
        {
            string retHex = string.Empty;
            decimal temp = decim;
            while (temp >= 1)
            {
                decimal d = temp % 16;
                temp /= 16;
                retHex = ((int)d).ToString("X") + retHex;
            }
            if (retHex.Length == 1)
            {
                retHex = "0" + retHex;
            }
            if (decim == 0)
            {
                retHex = "00";
            }
            return retHex;
        }

        /// <summary>
        /// Parses each pair of characters as one hex byte, so "0A1F" gives {0x0A, 0x1F}. Input that
        /// fails to parse, including an odd length or null, is logged, and the one-byte array
        /// {0x00} is returned instead.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            byte[] byteData = new byte[] { 0x00 };
            try
            {
                System.Collections.Generic.IEnumerable<int> evenIndexes = System.Linq.Enumerable.Where(System.Linq.Enumerable.Range(0, hex.Length), x => x % 2 == 0);
                System.Func<int, byte> selectHex = x => System.Convert.ToByte(hex.Substring(x, 2), 16);
                byteData = Enumerable.ToArray(Enumerable.Select(evenIndexes, selectHex));
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(ex.StackTrace);
            }
            return byteData;
        }

        /// <summary>
        /// Writes two lowercase hex digits per byte and then upper-cases the whole result, so
        /// {0x0A, 0xFF} gives "0AFF". An empty array gives an empty string.
        /// </summary>
        public static string BytetoHexa(byte[] data)
        {
            StringBuilder hex = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
                hex.AppendFormat("{0:x2}", b);
            return hex.ToString().ToUpper();
        }

    }
}
