/*
 * Pairs an integer parameter ID with a value of any type, stored as object, through two plain
 * get/set properties with no checks.
 */
using Link.Cob.NonSafe.Resources;

namespace Link.Cob.NonSafe.Utility
{
    public class ParameterIdValue
    {
        private int iParamId;
        /// <summary>
        /// Holds any object, including null or a boxed value.
        /// </summary>
        private object  objParamValue;

        public int ParameterId
        {
            set
            {
                iParamId = value;
            }
            get
            {
                return iParamId;
            }
        }

        public object  Value
        {
            set
            {
                objParamValue = value;
            }
            get
            {
                return objParamValue;
            }
        }
    }
}
