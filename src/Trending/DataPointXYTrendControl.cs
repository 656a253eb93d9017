/*
 * Holds one trend plot point: a raw tick count with its derived DateTime, a float value, integer X
 * and Y, two flags and trend-log status.
 */
using System;
using Link.Cob.NonSafe.Resources;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility.Trending
{
    public class DataPointXYTrendControl
    {
        private long ltimeStamp;
        private DateTime dateTime;
        /// <summary>
        /// Setting this rebuilds dateTime via new DateTime(ticks), which throws
        /// ArgumentOutOfRangeException for negative ticks or ticks past DateTime.MaxValue; 0 gives
        /// DateTime.MinValue.
        /// </summary>
        public long TimeStamp
        {
            set
            {
                ltimeStamp = value;
                dateTime = new DateTime(ltimeStamp);
            }
            get
            {
                return ltimeStamp;
            }
        }
        public float Value { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        /// <summary>
        /// Setting this leaves TimeStamp unchanged.
        /// </summary>
        public DateTime DateTimeForDataPoint
        {
            set
            {
                dateTime = value;
            }
            get
            {
                return dateTime;
            }
        }

        public bool IsConnectingPoint { get; set; }

        public bool IsOutOfRangePoint { get; set; }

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

    }
}
