using System;
using System.Collections.Generic;
using Link.Cob.NonSafe.Utility;

namespace Link.Cob.LinkInterfaces
{
    /// <summary>
    /// One logged event, as read back from the SRAM or RAM log.
    /// </summary>
    public class EventData : IDisposable
    {
        public DateTime TimeStamp { get; set; }
        public byte ObjectType { get; set; }
        public byte ObjectID { get; set; }
        public ChannelTypes ChannelType { get; set; }
        public Eventcatagory EventCatagory { get; set; }
        public ushort EventDesriptionID { get; set; }
        public string LocationTag { get; set; }
        public string CustomName { get; set; }
        public object Data { get; set; }

        public void Dispose()
        {
            Data = null;
        }
    }

    /// <summary>
    /// One trend point of a channel, as read back from the SRAM or RAM log.
    /// </summary>
    public class ChannelTrendValues
    {
        public DateTime TimeStamp { get; set; }
        public int ChId { get; set; }
        public float Value { get; set; }
        public TrendLogStatus TrendLogStatus { get; set; }
        public TrendLogStatusDetail TrendLogStatusDetail { get; set; }
    }

    /// <summary>
    /// An alarm handed to the data server; DateTime holds ticks.
    /// </summary>
    public class CurrentAlarmData
    {
        public ushort Alarmid { get; set; }
        public long DateTime { get; set; }
        public bool AcknowledgeValue { get; set; }
        public AlarmType AlarmValue { get; set; }
        public byte ObjectType { get; set; }
    }

    public class License
    {
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }
    }

    public class Certificate
    {
    }

    public class DebugData
    {
    }

    /// <summary>
    /// What a decoded web licence key holds.
    /// </summary>
    public class LicenseKeyDetails
    {
        public List<byte> MACID { get; set; }
        public DateTime DateActivatedBefore { get; set; }
        public LicenseType LicenseType { get; set; }
    }

    public class ShiftTime
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
    }

    public class DelayHoldTime
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }
    }

    /// <summary>
    /// The parameters of one channel.
    /// </summary>
    public class ParameterList : List<ParameterIdValue>
    {
        /// <summary>
        /// The parameter with this ID, or null.
        /// </summary>
        public ParameterIdValue Find(int parameterId)
        {
            return Find(p => p.ParameterId == parameterId);
        }
    }
}
