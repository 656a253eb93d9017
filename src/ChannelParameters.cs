/*
 * Turns numeric channel parameter IDs into display names, and supplies for each channel type the
 * list of parameter IDs to work with. getParameterName resolves IDs 3, 4, 5 and 6 the same way for
 * every type, then hands any other ID to a per-type helper. MmV and MmA share one helper for IDs
 * 10–68, which splits again by type for the IDs it does not cover. Names come from
 * StringResourseUtility.GetStringResource with a fixed key, except for one literal string. A
 * helper returns an ID it does not know as decimal text, while a type with no helper yields an
 * empty string; every ID in the fill methods' lists resolves to a named entry for its type, and
 * all members are static with no shared state.
 */
using System;
using System.Collections.Generic;
using Link.Cob.NonSafe.Resources;
using Link.Cob.LinkInterfaces;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Holds only static members and no fields. The same ID can mean different things for different
    /// types, so callers must pass the channel type along with the ID.
    /// </summary>
    public class ChannelParameters
    {
        /// <summary>
        /// Returns the display name for iParameterID on a channel of the given type. For example,
        /// ID 12 gives SENSOR_NAME for MmV or MmA, GRP_INPUTTYPE_TEXT for DIM, GRP_DELAYTIME_TEXT
        /// for ROM and GRP_CHANNEL_EVENTTYPE_TEXT for PSU. ID 5 gives CHANNEL_LOCATION_TAG whatever
        /// the type. The order of precedence is: common ID first, then the type's helper, then that
        /// helper's numeric fallback.
        /// </summary>
        public static string getParameterName (ChannelTypes type, int iParameterID)
        {
            // This stays empty when the type reaches the inner default, so an unhandled
            // ChannelTypes value returns string.Empty rather than the ID text that the helpers
            // fall back to.
            string sFormattedParamValue = string.Empty;

            // The common IDs are tested before the type, so no helper ever sees 3, 4, 5 or 6. A
            // type-specific case for one of these IDs inside a helper would never be reached.
            switch (iParameterID)
            {
                // ID 3 is the one common ID that none of the fill lists contain, so it only
                // arrives here when a caller passes it directly.
                case 3:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("CHANNEL_ID");
                        break;
                    }
                case 5:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("CHANNEL_LOCATION_TAG");
                        break;
                    }
                case 6:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("CUSTOM_CHANNEL_ID");
                        break;
                    }
                // ID 4 sits with the common IDs even though only the PSU list contains it, so it
                // resolves to the same key for any type.
                case 4:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_CHANNELTYPE_TEXT");
                        break;
                    }
                // Every ID other than 3–6 lands here, including zero and negative IDs. For a known
                // type, an unmatched ID comes back as text; for example, -1 with MmV falls through
                // both AI switches and returns "-1".
                default:
                    {
                        switch (type)
                        {
                            // MmV and MmA share one helper because IDs 10–68 map to the same keys
                            // for both.
                            case ChannelTypes.MmV:
                            case ChannelTypes.MmA:
                                // The type is forwarded because getAIParameterName needs it for
                                // IDs outside 10–68.
                                sFormattedParamValue = getAIParameterName (type, iParameterID);
                                break;
                            case ChannelTypes.DIM:
                                // The DIM, ROM and PSU helpers each serve a single type, so they
                                // take only the ID.
                                sFormattedParamValue = getDIMParameterName (iParameterID);
                                break;
                            case ChannelTypes.ROM:
                                sFormattedParamValue = getROMParameterName (iParameterID);
                                break;
                            case ChannelTypes.PSU:
                                sFormattedParamValue = getLocalPSUParameterName (iParameterID);
                                break;
                            // Any other ChannelTypes value leaves the result empty, so the caller
                            // gets "" rather than an exception or the number.
                            default:
                                break;
                        }

                        break;
                    }
            }

            return sFormattedParamValue;
        }

        /// <summary>
        /// Maps the three PSU IDs beyond the common 4 and 5. IDs 10 and 11 use the same keys as in
        /// getDIMParameterName. ID 12 here is the event-type key, which DIM puts at 19, so the two
        /// helpers do not map IDs the same way.
        /// </summary>
        private static string getLocalPSUParameterName (int iParameterID)
        {
            // The initial empty value is always overwritten, because the default case assigns the
            // ID text.
            string sFormattedParamValue = string.Empty;

            // The cases are written as 11, 10, 12, but C# switch matching does not depend on case
            // order.
            switch (iParameterID)
            {
                case 11:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_DEFAULTSTATE_TEXT");
                        break;
                    }
                case 10:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_INPUTLATCH_TEXT");
                        break;
                    }
                case 12:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_CHANNEL_EVENTTYPE_TEXT");
                        break;
                    }
                // An unmatched ID comes back as its number (13 gives "13"), so a PSU lookup
                // reaching this helper never returns an empty string.
                default:
                    {
                        sFormattedParamValue = iParameterID.ToString ();
                        break;
                    }
            }

            return sFormattedParamValue;
        }

        /// <summary>
        /// Resolves the IDs 10–68 that MmV and MmA share and passes anything else to the
        /// type-specific helper. The only call in this class passes MmV or MmA as the type.
        /// </summary>
        private static string getAIParameterName (ChannelTypes type, int iParameterID)
        {
            // Unlike in the type-specific helpers, this can stay empty, because the inner default
            // assigns nothing.
            string sFormattedParamValue = string.Empty;

            // A match here takes precedence over the type split. An ID in 10–68 therefore cannot
            // get different names for MmA and MmV unless its case moves into the type-specific
            // helpers.
            switch (iParameterID)
            {
                case 10:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GAS_NAME");
                        break;
                    }
                case 11:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("FILED_DEVICE_NAME");
                        break;
                    }
                case 12:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("SENSOR_NAME");
                        break;
                    }
                case 13:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GAS_UNIT");
                        break;
                    }
                case 14:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("SIGNAL_RANGE_MIN");
                        break;
                    }
                case 15:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("SIGNAL_RANGE_MAX");
                        break;
                    }
                case 16:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GAS_RANGE_MIN");
                        break;
                    }
                case 17:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GAS_RANGE_MAX");
                        break;
                    }
                case 18:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("DECIMAL_PLACES");
                        break;
                    }
                case 19:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ZERO_SUPRESSION_POSITIVE");
                        break;
                    }
                case 20:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ZERO_SUPRESSION_NEGATIVE");
                        break;
                    }
                // Alarms 1–3 each use four consecutive IDs (enable, level, trigger, latch), so
                // alarm n starts at 21 + 4 × (n − 1). For alarm 3 that is 21 + 8 = 29, the
                // ALARM3_ENABLE case.
                case 21:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM1_ENABLE");
                        break;
                    }
                case 22:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM1_LEVEL");
                        break;
                    }
                case 23:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM1_TRIGGER");
                        break;
                    }
                case 24:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM1_LATCH");
                        break;
                    }
                case 25:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM2_ENABLE");
                        break;
                    }
                case 26:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM2_LEVEL");
                        break;
                    }
                case 27:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM2_TRIGGER");
                        break;
                    }
                case 28:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM2_LATCH");
                        break;
                    }
                case 29:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM3_ENABLE");
                        break;
                    }
                case 30:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM3_LEVEL");
                        break;
                    }
                case 31:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM3_TRIGGER");
                        break;
                    }
                case 32:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM3_LATCH");
                        break;
                    }
                case 33:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("ALARM_HYSTERISIS");
                        break;
                    }
                case 34:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_RATEALARMENABLE_TEXT");
                        break;
                    }
                case 35:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_RATEALARMLEVEL_TEXT");
                        break;
                    }
                // The rate alarm follows the same enable, level, trigger, latch sequence as alarms
                // 1–3, except that its interval, 36, sits between the level and the trigger.
                case 36:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("RATE_ALARM_INTERVAL");
                        break;
                    }
                case 37:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_RATEALARMTRIGGER_TEXT");
                        break;
                    }
                case 38:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_RATEALARMLATCH_TEXT");
                        break;
                    }
                // IDs 39–46 are named here for both types, though only the MmA list includes them;
                // an MmV caller passing one still gets the resource name.
                case 39:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("STEL_ALARM_ENABLE");
                        break;
                    }
                case 40:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("STEL_ALARM_LEVEL");
                        break;
                    }
                case 41:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("STEL_ALARM_LATCH");
                        break;
                    }
                case 42:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("STEL_ALARM_INTERVAL");
                        break;
                    }
                case 43:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_LTELALARMENABLE_TEXT");
                        break;
                    }
                case 44:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_LTELALARMLEVEL_TEXT");
                        break;
                    }
                case 45:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_LTELALARMLATCH_TEXT");
                        break;
                    }
                case 46:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_TWATIME_TEXT");
                        break;
                    }
                case 47:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("FULL_SCALE_EXCEEDED_ENABLE");
                        break;
                    }
                // This follows case 47 directly; there is no case for 48. An ID of 48 therefore
                // reaches the default and comes back as "48" for either MmV or MmA.
                case 49:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("POWER_ON_DELEY_ENABLE");
                        break;
                    }
                case 50:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("FAULT_RECOVERY_DELAY_ENABLE");
                        break;
                    }
                case 51:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("INHIBIT_DELAY_TIME");
                        break;
                    }
                // The range limits come in pairs, with the limit on the even ID and its latch on
                // the next odd ID: 52–55 are for the signal and 56–59 for gas.
                case 52:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("SIGNAL_UNDER_RANGE_LIMIT");
                        break;
                    }
                case 53:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("SIGNAL_UNDER_RANGE_LATCH");
                        break;
                    }
                case 54:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("SIGNAL_OVER_RANGE_LIMIT");
                        break;
                    }
                case 55:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("SIGNAL_OVER_RANGE_LATCH");
                        break;
                    }
                case 56:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GAS_UNDER_RANGE_LIMIT");
                        break;
                    }
                case 57:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GAS_UNDER_RANGE_LATCH");
                        break;
                    }
                case 58:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GAS_OVER_RANGE_LIMIT");
                        break;
                    }
                case 59:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GAS_OVER_RANGE_LATCH");
                        break;
                    }
                case 60:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("CALIBRATION_REMINDER_ENABLE");
                        break;
                    }
                case 61:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("CALIBRATION_REMINDER_INTERVAL");
                        break;
                    }
                // The calibration bounds pair up with the maximum on the even ID: 62/63 for zero
                // offset, 64/65 for span signal and 66/67 for span gas concentration. ID 68 holds
                // the default span gas concentration.
                case 62:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("MAXIMUM_ZERO_OFFSET");
                        break;
                    }
                case 63:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("MINIMUM_ZERO_OFFSET");
                        break;
                    }
                case 64:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("MAXIMUM_SPAN_SIGNAL");
                        break;
                    }
                case 65:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("MINIMUM_SPAN_SIGNAL");
                        break;
                    }
                case 66:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("MAXIMUM_SPAN_GAS_CONC");
                        break;
                    }
                case 67:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("MINIMUM_SPAN_GAS_CONC");
                        break;
                    }
                case 68:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("DEFAULT_SPAN_GAS_CONC");
                        break;
                    }
                // IDs above 68 and below 10 reach this point. This second switch lets ID 85 name
                // different things for MmA and MmV.
                default:
                    {
                        switch (type)
                        {
                            case ChannelTypes.MmA:
                                sFormattedParamValue = getAIMmAParameterName (iParameterID);
                                break;
                            case ChannelTypes.MmV:
                                sFormattedParamValue = getAIMmVParameterName (iParameterID);
                                break;
                            // This branch is only reached for a type other than MmA or MmV, which
                            // the caller does not pass; if reached, the result stays empty.
                            default:
                                break;
                        }

                        break;
                    }
            }

            return sFormattedParamValue;
        }

        /// <summary>
        /// Names IDs 85–118, which only MmA uses. IDs 89–118 form five blocks of six per custom
        /// fault (enable, name, max level, min level, latch, definition), so fault n starts at 89 +
        /// 6 × (n − 1). For fault 3 that is 89 + 12 = 101, the CUSTOM_FAULT_3_ENABLE case.
        /// </summary>
        private static string getAIMmAParameterName(int iParameterID)
        {
            string sFormattedParamValue = string.Empty;

            switch (iParameterID)
            {
                // Unlike every other case in this class, ID 85 returns a fixed literal instead of
                // a resource lookup, so its text does not depend on what the resources contain.
                case 85:
                    {
                        sFormattedParamValue = "Sink/Source";
                        break;
                    }
                case 86:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("INHIBIT_SIGNALLING_ENABLE");
                        break;
                    }
                case 87:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("MAX_INHIBIT_LEVEL");
                        break;
                    }
                case 88:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("MIN_INHIBIT_LEVEL");
                        break;
                    }
                case 89:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_1_ENABLE");
                        break;
                    }
                case 90:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_1_NAME");
                        break;
                    }
                case 91:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_1_LEVEL_MAX");
                        break;
                    }
                case 92:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_1_LEVEL_MIN");
                        break;
                    }
                case 93:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_1_LATCH");
                        break;
                    }
                case 94:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_1_DEFINITION");
                        break;
                    }
                case 95:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_2_ENABLE");
                        break;
                    }
                case 96:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_2_NAME");
                        break;
                    }
                case 97:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_2_LEVEL_MAX");
                        break;
                    }
                case 98:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_2_LEVEL_MIN");
                        break;
                    }
                case 99:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_2_LATCH");
                        break;
                    }
                case 100:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_2_DEFINITION");
                        break;
                    }
                case 101:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_3_ENABLE");
                        break;
                    }
                case 102:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_3_NAME");
                        break;
                    }
                case 103:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_3_LEVEL_MAX");
                        break;
                    }
                case 104:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_3_LEVEL_MIN");
                        break;
                    }
                case 105:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_3_LATCH");
                        break;
                    }
                case 106:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_3_DEFINITION");
                        break;
                    }
                case 107:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_4_ENABLE");
                        break;
                    }
                case 108:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_4_NAME");
                        break;
                    }
                case 109:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_4_LEVEL_MAX");
                        break;
                    }
                case 110:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_4_LEVEL_MIN");
                        break;
                    }
                case 111:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_4_LATCH");
                        break;
                    }
                case 112:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_4_DEFINITION");
                        break;
                    }
                case 113:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_5_ENABLE");
                        break;
                    }
                case 114:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_5_NAME");
                        break;
                    }
                case 115:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_5_LEVEL_MAX");
                        break;
                    }
                case 116:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_5_LEVEL_MIN");
                        break;
                    }
                case 117:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_5_LATCH");
                        break;
                    }
                case 118:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("CUSTOM_FAULT_5_DEFINITION");
                        break;
                    }
                // Any ID outside 85–118 that reaches this helper comes back as decimal text; for
                // example, 69 gives "69".
                default:
                    {
                        sFormattedParamValue = iParameterID.ToString();
                        break;
                    }
            }

            return sFormattedParamValue;
        }

        /// <summary>
        /// Names the one ID, 85, that MmV has beyond the shared range. For MmV, IDs 86–118 return
        /// as numbers, so 90 gives "90" where MmA gives the CUSTOM_FAULT_1_NAME resource.
        /// </summary>
        private static string getAIMmVParameterName(int iParameterID)
        {
            string sFormattedParamValue = string.Empty;

            switch (iParameterID)
            {
                // This is the same ID as the literal "Sink/Source" case for MmA; the type split in
                // getAIParameterName keeps the two apart.
                case 85:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("BRIDGE_CURRENT");
                        break;
                    }
                default:
                    {
                        sFormattedParamValue = iParameterID.ToString();
                        break;
                    }
            }

            return sFormattedParamValue;
        }

        /// <summary>
        /// Resolves IDs 10–19 for DIM. The remote-group IDs come in pairs: 13, 15 and 17 name the
        /// reset, inhibit and acknowledge settings, and each following even ID names that setting's
        /// _MEMBERS key.
        /// </summary>
        private static string getDIMParameterName (int iParameterID)
        {
            string sFormattedParamValue = string.Empty;

            switch (iParameterID)
            {
                case 10:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_INPUTLATCH_TEXT");
                        break;
                    }
                case 11:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_DEFAULTSTATE_TEXT");
                        break;
                    }
                // ID 12 is the input type for DIM; the same ID is the event type for PSU and the
                // delay time for ROM.
                case 12:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_INPUTTYPE_TEXT");
                        break;
                    }
                case 13:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_REMOTEGROUPRESET_TEXT");
                        break;
                    }
                case 14:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("REMOTE_GROUP_RESET_MEMBERS");
                        break;
                    }
                case 15:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_REMOTEGROUPINHIBITT_TEXT");
                        break;
                    }
                case 16:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("REMOTE_GROUP_INHIBIT_MEMBERS");
                        break;
                    }
                case 17:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_REMOTEGROUPACKNOWLEDGE_TEXT");
                        break;
                    }
                case 18:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource("REMOTE_GROUP_ACK_MEMBERS");
                        break;
                    }
                case 19:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_CHANNEL_EVENTTYPE_TEXT");
                        break;
                    }
                // As in the other helpers, an unknown ID such as 20 is returned as "20".
                default:
                    {
                        sFormattedParamValue = iParameterID.ToString ();
                        break;
                    }
            }

            return sFormattedParamValue;
        }

        /// <summary>
        /// Resolves IDs 10–25 for ROM. IDs 15–20 are one screen label each, in the order alarm 1,
        /// alarm 2, alarm 3, fault, inhibit, warning.
        /// </summary>
        private static string getROMParameterName (int iParameterID)
        {
            string sFormattedParamValue = string.Empty;

            switch (iParameterID)
            {
                case 10:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_NORMALSTATE_TEXT");
                        break;
                    }
                case 11:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_LATCHFUNCTIONS_TEXT");
                        break;
                    }
                case 12:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_DELAYTIME_TEXT");
                        break;
                    }
                case 13:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_HOLDTIME_TEXT");
                        break;
                    }
                case 14:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_ALARMUPDATEENABLE_TEXT");
                        break;
                    }
                case 15:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("LABEL_AL1_CNE_SCREEN");
                        break;
                    }
                case 16:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("LABEL_AL2_CNE_SCREEN");
                        break;
                    }
                case 17:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("LABEL_AL3_CNE_SCREEN");
                        break;
                    }
                case 18:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("LABEL_FAULT_CNE_SCREEN");
                        break;
                    }
                case 19:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("LABEL_INHIBIT_CNE_SCREEN");
                        break;
                    }
                case 20:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("LABEL_WARNING_CNE_SCREEN1");
                        break;
                    }
                case 21:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("LABEL_VOTE_COUNT");
                        break;
                    }
                case 22:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_CNETYPE_TEXT");
                        break;
                    }
                case 23:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_ATLEAST_ONE_ALARM");
                        break;
                    }
                case 24:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_AUXOUTPUTENABLE_TEXT");
                        break;
                    }
                case 25:
                    {
                        sFormattedParamValue = StringResourseUtility.GetStringResource ("GRP_ACTIONONNEWEVENT_TEXT");
                        break;
                    }
                // An ID outside 10–25 comes back as text; for example, 26 gives "26".
                default:
                    {
                        sFormattedParamValue = iParameterID.ToString ();
                        break;
                    }
            }

            return sFormattedParamValue;
        }

        /// <summary>
        /// Returns a new list on every call, so a caller may reorder or edit it without affecting
        /// later calls.
        /// </summary>
        public static List<int> fillAIMmVParameters ()
        {
            List<int> AIParameters = new List<int> ();

            // The order is as written rather than numeric, so 11 and 12 come before 10. Each
            // alarm's enable, latch and trigger sit together, with the three levels following as a
            // group. Unlike the MmA list, this one includes 85 and omits 39–46. Every entry
            // resolves to a resource name through getParameterName with ChannelTypes.MmV.
            AIParameters.AddRange (new int[] {
                5,  //Channel Tag
                6,  //Custom Channel ID
                11, //Field Device Name
                12, //Sensor Name
                10, //Gas Name
                13, //Unit
                85, //Bridge Current
                16, //Gas Range Min
                17, //Gas Range Max
                14, //Signal range min
                15, //Signal range max
                18, //Decimal Places
                47, //full scale exceeded
                19, //Zero supression positive
                20, //Zero supression negative
                21, //Alarm1 Enable
                24, //Alarm1 Latch
                23, //Alarm1 Trigger
                25, //Alarm2 Enable
                28, //Alarm2 Latch
                27, //Alarm2 Trigger
                29, //Alarm3 Enable
                32, //Alarm3 Latch
                31, //Alarm3 Trigger
                22, //Alarm1 Level
                26, //Alarm2 Level
                30, //Alarm3 Level
                33, //Hysteresis
                34, //Rate Alarm Enable,
                35, //Rate Alarm Level,
                36, //Rate Alarm Interval,
                37, //Rate Alarm Trigger,
                38, //Rate Alarm Latch
                49, //Power ON Delay Enable
                50, //Fault Recovery Delay Enable
                51, //Inhibit Delay Time
                53, //Signal UnderRange Latch
                52, //Signal UnderRange Limit
                55, //Signal OverRange Latch
                54, //Signal OverRange Limit
                57, //Gas UnderRange Latch
                56, //Gas UnderRange Limit
                59, //Gas OverRange Latch
                58, //Gas Overrange Limit
                60, //Calibration Reminder Enable
                61, //Reminder Interval
                63, //Minimum Zero Offset
                62, //Maximum Zero Offset
                65, //Minimum Span Signal
                64, //Maximum Span Signal
                67, //Minimum Span Gas Concentration
                66, //Maximum Span Gas Concentration
                68  //Default Span Gas Concentration
            });

            return AIParameters;
        }

        /// <summary>
        /// Builds a fresh list on each call, just as fillAIMmVParameters does.
        /// </summary>
        public static List<int> fillAIMmAParameters()
        {
            List<int> AIParameters = new List<int>();

            // Adds 39–46 and the block 86–118, which the MmV list lacks, and does not contain 85.
            // The rate-alarm and signal over-range entries are ordered differently from the MmV
            // list: 38 comes before 36 and 37, and 54 before 55. Every entry resolves to a
            // resource name with ChannelTypes.MmA.
            AIParameters.AddRange(new int[] {
                5,  //Channel Tag
                6,  //Custom Channel ID
                11, //Field Device Name
                12, //Sensor Name
                10, //Gas Name
                13, //Unit
                16, //Gas Range Min
                17, //Gas Range Max
                14, //Signal range min
                15, //Signal range max
                18, //Decimal Places
                47, //full scale exceeded
                19, //Zero supression positive
                20, //Zero supression negative
                21, //Alarm1 Enable
                24, //Alarm1 Latch
                23, //Alarm1 Trigger
                25, //Alarm2 Enable
                28, //Alarm2 Latch
                27, //Alarm2 Trigger
                29, //Alarm3 Enable
                32, //Alarm3 Latch
                31, //Alarm3 Trigger
                22, //Alarm1 Level
                26, //Alarm2 Level
                30, //Alarm3 Level
                33, //Hysteresis
                39, //STEL Alarm Enable
                41, //STEL Alarm Latch
                40, //STEL Alarm Level
                42, //STEL Alarm Interval
                43, //LTEL Alarm Enable
                45, //LTEL Alarm Latch
                44, //LTEL Alarm Level
                46, //TWA Time
                34, //Rate Alarm Enable,
                35, //Rate Alarm Level,
                38, //Rate Alarm Latch
                36, //Rate Alarm Interval,
                37, //Rate Alarm Trigger,
                49, //Power ON Delay Enable
                50, //Fault Recovery Delay Enable
                51, //Inhibit Delay Time
                53, //Signal UnderRange Latch
                52, //Signal UnderRange Limit
                54, //Signal OverRange Limit
                55, //Signal OverRange Latch
                57, //Gas UnderRange Latch
                56, //Gas UnderRange Limit
                59, //Gas OverRange Latch
                58, //Gas Overrange Limit
                60, //Calibration Reminder Enable
                61, //Reminder Interval
                63, //Minimum Zero Offset
                62, //Maximum Zero Offset
                65, //Minimum Span Signal
                64, //Maximum Span Signal
                67, //Minimum Span Gas Concentration
                66, //Maximum Span Gas Concentration
                68, //Default Span Gas Concentration
                86, //Inhibit Signaling Enable
                87, //Maximum Inhibit Level
                88, //Minimum Inhibit Level
                89, //Enable Custom Fault1
                90, //Custom Fault1 Name
                91, //Custom Fault1 MaxLevel
                92, //Custom Fault1 MinLevel
                93, //Custom Fault1 Latch
                94, //Custom Fault1 Definition
                95, //Enable Custom Fault2
                96, //Custom Fault2 Name
                97, //Custom Fault2 MaxLevel
                98, //Custom Fault2 MinLevel
                99, //Custom Fault2 Latch
                100, //Custom Fault2 Definition
                101, //Enable Custom Fault3
                102, //Custom Fault3 Name
                103, //Custom Fault3 MaxLevel
                104, //Custom Fault3 MinLevel
                105, //Custom Fault3 Latch
                106, //Custom Fault3 Definition
                107, //Enable Custom Fault4
                108, //Custom Fault4 Name
                109, //Custom Fault4 MaxLevel
                110, //Custom Fault4 MinLevel
                111, //Custom Fault4 Latch
                112, //Custom Fault4 Definition
                113, //Enable Custom Fault5
                114, //Custom Fault5 Name
                115, //Custom Fault5 MaxLevel
                116, //Custom Fault5 MinLevel
                117, //Custom Fault5 Latch
                118, //Custom Fault5 Definition
            });

            return AIParameters;
        }

        /// <summary>
        /// Returns a new list on each call. ID 4 appears only in this fill list, and it resolves
        /// through the common cases in getParameterName rather than through
        /// getLocalPSUParameterName.
        /// </summary>
        public static List<int> fillPSUParameters()
        {
            List<int> PSUParameters = new List<int>();

            // Unlike the other lists, this one has no 6. With ChannelTypes.PSU, IDs 11, 12 and 10
            // resolve through getLocalPSUParameterName.
            PSUParameters.AddRange(new int[] {
                5,  //Channel Tag
                4,  //Channel type prefix
                11,  //Default State
                12, //Channel Event type
                10  //Input latch
            });

            return PSUParameters;
        }

        /// <summary>
        /// Lists each ID from 10 to 25 once, along with the common 5 and 6, in a fresh list on each
        /// call.
        /// </summary>
        public static List<int> fillROMParameters ()
        {
            List<int> ROMParameters = new List<int> ();

            // The order is grouped rather than numeric. IDs 25 and 24 follow 11, 22 comes before
            // the screen labels 15–20, and 21 comes last, after 23.
            ROMParameters.AddRange (new int[] {
                5,  //Channel Tag
                6,  //Custom Channel ID
                10, //Normal State
                14, //Alarm Update Enable
                11, //Latch Functions
                25, //Action On New Event
                24, //Aux Output Enable
                12, //Delay
                13, //Hold
                22, //CNE Type
                15, //Alarm 1 CNE Screen
                16, //Alarm 2 CNE Screen
                17, //Alarm 3 CNE Screen
                18, //Fault CNE Screen
                19, //Inhibit CNE Screen
                20, //Warning CNE Screen
                23, //At least one alarm
                21  //Vote Count
            });

            return ROMParameters;
        }

        /// <summary>
        /// Returns a fresh list of the common 5 and 6 plus every DIM ID from 10 to 19.
        /// </summary>
        public static List<int> fillDIMParameters ()
        {
            List<int> DIMParameters = new List<int> ();

            // Puts 12 and 11 before 10 and moves the event type, 19, up beside them. Each
            // remote-group setting is followed by its members ID.
            DIMParameters.AddRange (new int[] {
                5,  //Channel Tag
                6, //Custom Channel ID
                12, //Input Type
                11, //Default State
                19, //Channel Event Type
                10, //Input Latch
                13, //Remote Group Reset
                14, //Remote Group Reset Members
                15, //Remote Group Inhibit
                16, //Remote Group Inhibit Members
                17, //Remote Group Acknowledge
                18  //Remote Group Acknowledge Members
            });

            return DIMParameters;
        }
    }
}
