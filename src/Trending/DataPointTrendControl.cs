/*
 * Encodes one trend sample as a byte record tagged with SRAMDataType.Trend. The instance
 * properties describe a sample, but CreateTrendPoint takes all its values as arguments and does
 * not read them.
 */
using System;
using System.Collections.Generic;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility.Trending
{
    public class DataPointTrendControl
    {
        

        public long TimeStamp
        {
            get;
            set;
        }

        public float Value
        {
            get;
            set;
        }

        public int ChID
        {
            get;
            set;
        }

        /// <summary>
        /// To know whether the data is valid or not
        /// </summary>
        public TrendLogStatus TrendLogStatus
        {
            get;
            set;
        }


        public TrendLogStatusDetail TrendLogStatusDetail
        {
            get;
            set;
        }

        /// <summary>
        /// The record is 16 bytes: the tag, 8 bytes of DateTime ticks, a channel byte, a 4-byte
        /// float, then the status and detail bytes, with multi-byte values in host byte order. A
        /// channelId outside 0–255 makes Convert.ToByte throw; the error is logged and the 9 bytes
        /// added so far are returned.
        /// </summary>
        public static List<byte> CreateTrendPoint(DateTime timeStamp, int channelId, float value,
                                                  TrendLogStatus dataPointType, TrendLogStatusDetail dataPointDetail)
        {
            List<byte> lstTrendData = new List<byte>();
            try
            {
                lstTrendData.Add(Convert.ToByte(SRAMDataType.Trend));
                lstTrendData.AddRange(BitConverter.GetBytes(timeStamp.Ticks));
                lstTrendData.Add(Convert.ToByte(channelId));
                lstTrendData.AddRange(BitConverter.GetBytes(value));
                lstTrendData.Add((byte)dataPointType);
                lstTrendData.Add((byte)dataPointDetail);
            }
            catch (Exception ex)
            {
                LinkTraceLog.WriteLine(string.Format("DataPointTrendControl.CreateTrendPoint : {0} {1}", ex.Message, ex.StackTrace));
            }
            return lstTrendData;
        }
    }
}
