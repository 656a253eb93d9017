/*
 * Holds one integer status per power-supply input, four in all, as public fields that the
 * constructor sets to zero.
 */
namespace Link.Cob.NonSafe.Utility
{
        public class PsuInputStatus
        {
            public int Psu1Status;
            public int Psu2Status;
            public int Psu3Status;
            public int Psu4Status;

            public PsuInputStatus()
            {
                this.Psu1Status = 0;
                this.Psu2Status = 0;
                this.Psu3Status = 0;
                this.Psu4Status = 0;
            }
        }
    }
