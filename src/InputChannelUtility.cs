namespace Link.Cob.NonSafe.Utility
{
    public class InputChannelUtility
    {
        public const int MAX_DECIMAL_PLACES = 4;

        /// <summary>
        ///     Calculates the gas value which corresponds to the signal over range value
        /// </summary>
        /// <returns></returns>
        public static double calculateValidMaxValue(double signalOverRangeValue, double signalValueRange,
            double gasValueRange, double signalRangeMax, double gasRangeMax)
        {
            // Maps a signal linearly onto the gas scale, anchored at the range maximum. Example:
            // signal 0..20 and gas 0..100 with over-range 22 gives (22-20)*100/20+100 = 110. A
            // zero signalValueRange divides by zero, giving infinity or NaN rather than an
            // exception.
            return ((signalOverRangeValue - signalRangeMax) * gasValueRange) / signalValueRange + gasRangeMax;
        }

        /// <summary>
        ///     Calculates the gas value which corresponds to the signal under range value
        /// </summary>
        /// <returns></returns>
        public static double calculateValidMinValue(double signalUnderRangeValue, double signalValueRange,
            double gasValueRange, double signalRangeMin, double gasRangeMin)
        {
            // Same linear mapping anchored at the range minimum. A signal under-range below
            // signalRangeMin gives a gas value below gasRangeMin, e.g. (-2-0)*100/20+0 = -10.
            return ((signalUnderRangeValue - signalRangeMin) * gasValueRange) / signalValueRange + gasRangeMin;
        }
    }
}
