/*
 * Checks whether a value read back for a channel parameter matches the value that was sent,
 * returning true only on a match. compareParameters picks a table by channel type. AIM and AIMmV
 * share compareAIParameters, which falls back to an mA- or mV-specific table. Each table first
 * normalizes the sent value, either converting both sides to one numeric type or mapping a bool or
 * 0/1 flag to the BooleanResponseCodes member expected back, then hands the pair to Compare or
 * CompareArrays. Those two catch their own exceptions, show the message in a MessageBox and return
 * false; casts and conversions done in the tables run before them and are not caught. No state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using Link.Cob.LinkInterfaces;
using System.Windows.Forms;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// All members are static and there are no fields, so every result depends only on the
    /// arguments passed in.
    /// </summary>
    public class CompareParameterUtility
    {
        /// <summary>
        /// Returns true when recValue matches sentValue for parameter iParameterID on a channel of
        /// the given type. The runtime type sentValue must have depends on the parameter: a bool,
        /// an integer, a List&lt;byte&gt;, a uint[] or a ShiftTime. A value of the wrong type makes
        /// a cast or conversion in the chosen table throw out of this method rather than return
        /// false.
        /// </summary>
        public static bool compareParameters(ChannelTypes type, int iParameterID, object sentValue, object recValue)
        {
            // Starts as a mismatch; each branch below overwrites it with the outcome of its
            // comparison.
            bool bResponse = false;
            // IDs 5 and 6 are tested before the channel-type switch. For every channel type they
            // get a plain Equals comparison, even where a table below has a case whose offset
            // equals 5 or 6.
            if (iParameterID == 6 || iParameterID == 5)
                bResponse = Compare(sentValue, recValue);
            else
            {
                // Only the four channel groups below have parameter-specific rules; any other
                // channel type falls to a plain Equals comparison.
                switch (type)
                {
                    // AIM and AIMmV share one table. The type is passed on so that table's default
                    // branch can choose between the mA and mV tables.
                    case ChannelTypes.AIM:
                    case ChannelTypes.AIMmV:
                        {
                            bResponse = compareAIParameters(type, iParameterID, sentValue, recValue);
                            break;
                        }
                    // Digital-input parameters are compared with their own flag and counter rules.
                    case ChannelTypes.DIM:
                        {
                            bResponse = compareDIMParameters(iParameterID, sentValue, recValue);
                            break;
                        }
                        // ROM parameters use flag codes, byte values, uint arrays and delay/hold
                        // times.
                        case ChannelTypes.ROM:
                        {
                            bResponse = compareROMParameters(iParameterID, sentValue, recValue);
                            break;
                        }
                        // Local power-supply parameters map flags to codes or compare as int.
                        case ChannelTypes.POWERSUPPLY_LOCAL:
                        {
                            bResponse = compareLocalPSUParameters(iParameterID, sentValue, recValue);
                            break;
                        }
                    // Unlisted channel types need sent and received values of the same runtime
                    // type and value.
                    default:
                        {
                            bResponse = Compare(sentValue, recValue);
                            break;
                        }
                }
            }
            return bResponse;
        }

        /// <summary>
        /// Compares local power-supply parameters. The sent value arrives as an int flag, a number
        /// or a bool, and is mapped or converted before being compared with the value read back.
        /// </summary>
        private static bool compareLocalPSUParameters(int iParameterID, object sentValue, object recValue)
        {
            bool bResponse = false;
            // The ID is cast to uint so it is compared on the same unsigned values the enum
            // offsets are cast to in each case label.
            switch ((uint)iParameterID)
            {
                case (uint)PowerSupplyLocalDataOffsets.POWER_SUPPLY_EXTERNAL_POWER_VOLTAGE:
                    {
                        // Convert.ToInt32 accepts any convertible sent value, such as a byte or a
                        // bool. It runs outside Compare's try, so a value that cannot be converted
                        // throws to the caller.
                        int i = Convert.ToInt32(sentValue);
                        BooleanResponseCodes bResponseCode = 0;
                        // Note the direction: a sent 0 expects the VALID code and a sent 1 expects
                        // the INVALID code. Any other value leaves bResponseCode at the enum's
                        // zero value, which is then compared as is.
                        if (0== i)
                            bResponseCode = BooleanResponseCodes.POWER_SUPPLY_EXTERNAL_POWER_VALID;
                        else if(1== i)
                            bResponseCode = BooleanResponseCodes.POWER_SUPPLY_EXTERNAL_POWER_INVALID;
                        // recValue is unboxed to BooleanResponseCodes before Compare is entered. A
                        // received value that cannot be unboxed to that enum therefore throws
                        // InvalidCastException to the caller instead of being caught.
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                case (uint)PowerSupplyLocalDataOffsets.POWER_SUPPLY_18V_CURRENT:
                case (uint)PowerSupplyLocalDataOffsets.POWER_SUPPLY_18V_VOLTAGE:
                    {
                        // Both sides go through Convert.ToInt32 because Equals on boxed values
                        // also compares types. A sent short 18 and a received int 18 are unequal
                        // as objects but equal once both are int. InvariantCulture fixes how a
                        // string value is parsed.
                        bResponse = Compare(Convert.ToInt32(sentValue, System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(recValue, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    }
                case (uint)PowerSupplyLocalDataOffsets.POWER_SUPPLY_BATTERY_STATUS:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        // (bool)sentValue requires a boxed bool. true expects BATTERY_OK and false
                        // expects BATTERY_FAULTY.
                        if ((bool)sentValue)
                            bResponseCode = BooleanResponseCodes.POWER_SUPPLY_BATTERY_OK;
                        else
                            bResponseCode = BooleanResponseCodes.POWER_SUPPLY_BATTERY_FAULTY;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                // Other power-supply IDs compare raw, so the sent and received values must share a
                // runtime type as well as a value.
                default:
                    {
                        bResponse = Compare(sentValue, recValue);
                        break;
                    }
            }
            return bResponse;
        }

        /// <summary>
        /// Compares ROM parameters. Bool flags map to per-parameter enable/disable codes, the
        /// backup source compares as byte, multi-value parameters compare as uint arrays and
        /// delay/hold times compare as minutes and seconds.
        /// </summary>
        private static bool compareROMParameters(int iParameterID, object sentValue, object recValue)
        {
            bool bResponse = false;
            switch ((uint)iParameterID)
            {
                // Each bool flag group uses its own pair of BooleanResponseCodes members. Moving
                // an ID to another group changes which code counts as a match.
                case (uint)ROMDataOffsets.ROM_COMMISSION_MODULE:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        if ((bool)sentValue)
                            bResponseCode = BooleanResponseCodes.ENABLE_FOR_ROM_COMMISSION_MODULE;
                        else
                            bResponseCode = BooleanResponseCodes.DISABLE_FOR_ROM_COMMISSION_MODULE;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                case (uint)ROMDataOffsets.ROM_FACTORY_MODE_STATUS:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        if ((bool)sentValue)
                            bResponseCode = BooleanResponseCodes.ROM_FACTORY_MODE_ENABLE;
                        else
                            bResponseCode = BooleanResponseCodes.ROM_FACTORY_MODE_DISABLE;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                    // These three IDs share the generic ENABLE/DISABLE pair.
                    case (uint)ROMDataOffsets.ROM_PRIMARY_SOURCE_FAULT:
                    case (uint)ROMDataOffsets.ROM_FACTORY_MODE:
                    case (uint)ROMDataOffsets.ROM_TST_HOLD:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        if ((bool)sentValue)
                            bResponseCode = BooleanResponseCodes.ENABLE;
                        else
                            bResponseCode = BooleanResponseCodes.DISABLE;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                    // These two IDs expect the ..._PROJECT_CHECKSUM_AVAILABILITY pair rather than
                    // ENABLE/DISABLE.
                    case (uint)ROMDataOffsets.ROM_GENERAL_FAULT:
                    case (uint)ROMDataOffsets.ROM_COMMISSIONING_ENABLE:
                        {
                            BooleanResponseCodes bResponseCode = 0;
                            if ((bool)sentValue)
                                bResponseCode = BooleanResponseCodes.ENABLE_PROJECT_CHECKSUM_AVAILABILITY;
                            else
                                bResponseCode = BooleanResponseCodes.DISABLE_PROJECT_CHECKSUM_AVAILABILITY;
                            bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                            break;
                        }

                    case (uint)ROMDataOffsets.ROM_BACKUP_SOURCE_SELECT:
                        {
                            // Both sides are converted to byte, so a sent int 2 matches a received
                            // byte 2. A value outside 0–255 makes Convert.ToByte throw
                            // OverflowException, which is not caught here.
                            bResponse = Compare(Convert.ToByte(sentValue, System.Globalization.CultureInfo.InvariantCulture), Convert.ToByte(recValue, System.Globalization.CultureInfo.InvariantCulture));
                            break;
                        }

                    case (uint)ROMDataOffsets.ROM_ACTIVE_SOURCE:
                    case (uint)ROMDataOffsets.ROM_CHANGE_SOURCE:
                    case (uint)ROMDataOffsets.ROM_PRIMARY_SOURCE_SELECT:
                    case (uint)ROMDataOffsets.ROM_SUBSTITUTION_SOURCE_SELECT:
                    case (uint)ROMDataOffsets.ROM_TST_HOLD_TIMER:
                    case (uint)ROMDataOffsets.ROM_TST_HOLD_TIMER_REMAINING:
                        {
                            // These values travel as uint[]. CompareArrays turns anything else
                            // into null, which ends in its catch, shows a message and returns
                            // false.
                            bResponse = CompareArrays(sentValue, recValue);
                            break;
                        }
                    case (uint)ROMDataOffsets.ROM_DELAY_HOLD_TIME_DELAYED:
                    case (uint)ROMDataOffsets.ROM_DELAY_HOLD_TIME_REMAINING:
                        {
                            // recValue must be a DelayHoldTime; otherwise the as-cast gives null
                            // and the result is false.
                            DelayHoldTime receivedValue = recValue as DelayHoldTime;
                            // sentValue must be a List<byte> with at least two items: item 0 is
                            // the minutes and item 1 the seconds. For example, [2, 30] matches a
                            // received 2 min 30 s. A shorter list or another type throws out of
                            // this method, because this line runs before any check.
                            DelayHoldTime sentDelayHoldTimeObject = new DelayHoldTime() { Hour = 0, Minute = ((List<byte>)sentValue)[0], Second = ((List<byte>)sentValue)[1] };
                            if (receivedValue != null && sentDelayHoldTimeObject != null)
                            {
                                // Only Minute and Second are compared; the received Hour plays no
                                // part.
                                if (receivedValue.Minute == sentDelayHoldTimeObject.Minute && receivedValue.Second == sentDelayHoldTimeObject.Second)
                                {
                                    bResponse = true;
                                }
                                else
                                    bResponse = false;
                            }
                            else
                                bResponse = false;
                            break;
                        }

                default:
                    // Other ROM IDs need the same runtime type and value on both sides.
                    bResponse = Compare(sentValue, recValue);
                    break;
            }
            return bResponse;
        }

        /// <summary>
        /// Compares digital-input parameters. Bool flags and 0/1/2 contact-type ints map to
        /// BooleanResponseCodes members, event counters compare as uint arrays and the firmware
        /// version compares as int.
        /// </summary>
        private static bool compareDIMParameters(int iParameterID, object sentValue, object recValue)
        {
            bool bResponse = false;
            switch ((uint)iParameterID)
            {
                case (uint)DIMDataOffsets.DIM_COMMISSION_MODULE:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        if ((bool)sentValue)
                            bResponseCode = BooleanResponseCodes.ENABLE_FOR_DIM_COMMISSION_MODULE;
                        else
                            bResponseCode = BooleanResponseCodes.DISABLE_FOR_DIM_COMMISSION_MODULE;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }

                // For channel A, 0 and 1 map to the ..._FOR_CHANNEL_NORMALLY_OPEN/CLOSE members.
                // Any other value, 2 included, leaves the enum's zero value.
                case (uint)DIMDataOffsets.DIM_CONTACTS_TYPE_FOR_CHANNEL_A:
                    {
                        int i = Convert.ToInt32(sentValue);
                        BooleanResponseCodes bResponseCode = 0;
                        if (i == 0)
                            bResponseCode = BooleanResponseCodes.DIM_CONTACTS_TYPE_FOR_CHANNEL_NORMALLY_OPEN;
                        else if (i == 1)
                            bResponseCode = BooleanResponseCodes.DIM_CONTACTS_TYPE_FOR_CHANNEL_NORMALLY_CLOSE;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                    // Channel B uses different members for 0 and 1
                    // (DIM_CONTACTS_TYPE_NORMALLY_OPEN/CLOSE) and also accepts 2, which maps to
                    // DIM_CONTACTS_TYPE_FOR_CHANNEL_OSRENDD.
                    case (uint)DIMDataOffsets.DIM_CONTACTS_TYPE_FOR_CHANNEL_B:
                    {
                        int i = Convert.ToInt32(sentValue);
                        BooleanResponseCodes bResponseCode = 0;
                        if (i == 0)
                            bResponseCode = BooleanResponseCodes.DIM_CONTACTS_TYPE_NORMALLY_OPEN;
                        else if(i == 1)
                            bResponseCode = BooleanResponseCodes.DIM_CONTACTS_TYPE_NORMALLY_CLOSE;
                        else if (i == 2)
                            bResponseCode = BooleanResponseCodes.DIM_CONTACTS_TYPE_FOR_CHANNEL_OSRENDD;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                // Each channel's current state is a bool, expected back as ENABLE or DISABLE.
                case (uint)DIMDataOffsets.DIM_CHANNEL_A_CURRENT_STATE:
                case (uint)DIMDataOffsets.DIM_CHANNEL_B_CURRENT_STATE:
                case (uint)DIMDataOffsets.DIM_CHANNEL_C_CURRENT_STATE:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        if ((bool)sentValue)
                            bResponseCode = BooleanResponseCodes.ENABLE;
                        else
                            bResponseCode = BooleanResponseCodes.DISABLE;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                case (uint)DIMDataOffsets.DIM_CHANNEL_A_EVENT_COUNTER:
                case (uint)DIMDataOffsets.DIM_CHANNEL_B_EVENT_COUNTER:
                case (uint)DIMDataOffsets.DIM_CHANNEL_C_EVENT_COUNTER:
                    {
                        // A sent value that is not a uint[] becomes null here, so CompareArrays
                        // ends in its catch, shows a message and returns false.
                        uint[] sentEventCounter = sentValue as uint[];
                        bResponse = CompareArrays(sentEventCounter, recValue);
                        break;
                    }
                case (uint)DIMDataOffsets.DIM_FIRMWARE_VERSION:
                    {
                        // Both sides are converted to int, so different integer types holding the
                        // same version number still match.
                        bResponse = Compare(Convert.ToInt32(sentValue, System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(recValue, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    }
                default:
                        {
                            bResponse = Compare(sentValue, recValue);
                            break;
                        }
            }
            return bResponse;
        }

        /// <summary>
        /// Handles parameters common to AIM and AIMmV channels; IDs not listed fall to the
        /// type-specific table in the default branch. The cases group IDs by how the sent value is
        /// normalized before comparing.
        /// </summary>
        private static bool compareAIParameters(ChannelTypes type, int iParameterID, object sentValue, object recValue)
        {
            bool bResponse = false;
            switch ((uint)iParameterID)
            {
                case (uint)AIMDataOffsets.AIM_DIAGNOSTICS_ZERO_POINT:
                    {
                        bResponse = Compare(Convert.ToInt32(sentValue, System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(recValue, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    }
                // These compare raw with Equals, so the sent and received values need the same
                // runtime type.
                case (uint)AIMDataOffsets.AIM_SUPPLY_VOLTAGE_ACTUAL_ANALOGUE_REPRESENTATION:
                case (uint)AIMDataOffsets.AIM_LINE_CURRENT_ACTUAL_ANALOGUE_REPRESENTATION:
                case (uint)AIMDataOffsets.AIM_MAX_LINE_CURRENT_ACTUAL_ANALOGUE_REPRESENTATION:
                case (uint)AIMDataOffsets.AIM_FUSING_LINE_SHORT_CIRCUIT_THRESHOLD_VALUE:
                case (uint)AIMDataOffsets.AIM_LINE_SHORT_CIRCUIT_THRESHOLD_VALUE:
                {
                    bResponse = Compare(sentValue, recValue);
                    break;
                }

                case (uint)AIMDataOffsets.AIM_MODULE_REPLACEMENT_LOOP_OPEN_THRESHOLD_VALUE:
                    {
                        // Only the sent side is converted, to ushort. The received value must
                        // already be a boxed ushort, because a boxed ushort never equals a boxed
                        // int of the same value.
                        bResponse = Compare(Convert.ToUInt16(sentValue), recValue);
                        break;
                    }
                // All of these compare as float after converting both sides. A sent double 12.5
                // and a received float 12.5f both become 12.5f and match, and a sent string "12.5"
                // is parsed with InvariantCulture in any locale. The comparison is exact float
                // equality.
                case (uint)AIMDataOffsets.AIM_SUPPLY_VOLTAGE_ACTUAL_ENGINE_UNIT_REPRESENTATION:
                case (uint)AIMDataOffsets.AIM_LINE_CURRENT_ACTUAL_ENGINE_UNIT_REPRESENTATION:
                case (uint)AIMDataOffsets.AIM_MAX_LINE_CURRENT_ACTUAL_ENGINE_UNIT_REPRESENTATION:
                case (uint)AIMDataOffsets.AIM_LOOP_VOLTAGE_MIN_THRESHOLD_VALUE:
                case (uint)AIMDataOffsets.AIM_LOOP_VOLTAGE_WARNING_THRESHOLD_VALUE:
                case (uint)AIMDataOffsets.AIM_LINE_SHORT_CIRCUIT_TRANSIENT_DELAY_TIME_DELAYED:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_CURRENT_FAULT_THRESHOLD_VALUE:
                case (uint)AIMDataOffsets.AIM_GROUND_LEAKAGE_WARNING_THRESHOLD_VALUE:
                case (uint)AIMDataOffsets.AIM_GROUND_SHORT_FAULT_THRESHOLD_VALUE:

                case (uint)AIMDataOffsets.AIM_SBUS_SHORT_CIRCUIT_WARNING_THRESHOLD_VALUE:
                case (uint)AIMDataOffsets.KACK_PRECINCT_N_THRESHOLD_WARNING_APERTURE:
                case (uint)AIMDataOffsets.KACK_APERTURE:

                case (uint)AIMDataOffsets.KACK_EXIT_EVENT_SKIP_COUNT:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_REMOVAL_FAULT_THRESHOLD_VALUE:
                case (uint)AIMDataOffsets.AIM_PED_SLC_APERTURE_VALUE:
                case (uint)AIMDataOffsets.AIM_PED_SLC_TIME1_VALUE:
                case (uint)AIMDataOffsets.AIM_PED_SLC_TIME2_VALUE:
                case (uint)AIMDataOffsets.KACK_WARNING_PERCENTAGE:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_AVG_LOW_WARNING_THRESHOLD_VALUE:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_AVG_LOW_AVG_PERIODIC_CONSTANT:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_AVG_HIGH_WARNING_THRESHOLD_VALUE:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_AVG_HIGH_AVG_PERIODIC_CONSTANT:
                case (uint)AIMDataOffsets.AIM_LINE_SHORT_CIRCUIT_TRANSIENT_DELAY_TIME_REMAINING:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_PRESENCE_DELAY_TIME_DELAYED:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_CURRENT_FAULT_TRANSIENT_DELAY_TIME:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_CURRENT_FAULT_TRANSIENT_DELAY_TIME_REMAINING:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_REMOVAL_FAULT_TRANSIENT_DELAY_TIME:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_REMOVAL_FAULT_TRANSIENT_DELAY_TIME_REMAINING:
                    {
                        bResponse = Compare(Convert.ToSingle(sentValue, System.Globalization.CultureInfo.InvariantCulture), Convert.ToSingle(recValue, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    }
                case (uint)AIMDataOffsets.AIM_SIREN_SOUND_PATTERN:
                case (uint)AIMDataOffsets.AIM_WARNING_LED_STATUS:
                    {
                        // Convert.ToByte also accepts a bool, so sending true or 1 both expect
                        // AIM_SIREN_LED_ENABLE. Values other than 0 and 1 leave the enum's zero
                        // value.
                        byte sentByteData = Convert.ToByte(sentValue);
                        BooleanResponseCodes bResponseCode = 0;
                        if (1 == sentByteData)
                            bResponseCode = BooleanResponseCodes.AIM_SIREN_LED_ENABLE;
                        else if (sentByteData == 0)
                            bResponseCode = BooleanResponseCodes.AIM_SIREN_LED_DISABLE;

                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                // Bool flags here expect ENABLE/DISABLE, while the group further down expects
                // TRUE/FALSE. These are separate enum members, so an ID must sit in the group
                // whose pair it is read back with.
                case (uint)AIMDataOffsets.AIM_ADDR_CHG_IN_PROG:
                case (uint)AIMDataOffsets.AIM_READY_FOR_FACTORY_CONFIGURATION:
                case (uint)AIMDataOffsets.AIM_FACTORY_CONFIGURATION:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_BLINKING:
                case (uint)AIMDataOffsets.AIM_A_TYPE_LINE_SHORT_CIRCUIT_OCCURRED:
                case (uint)AIMDataOffsets.AIM_REPLACEMENT_IN_PROGRESS:
                case (uint)AIMDataOffsets.AIM_UNOFFICIAL_UD_MODE:
                case (uint)AIMDataOffsets.AIM_MODULE_REPLACEMENT_LOOP_OPEN_ACTIVATED:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        if ((bool)sentValue)
                            bResponseCode = BooleanResponseCodes.ENABLE;
                        else
                            bResponseCode = BooleanResponseCodes.DISABLE;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                
                case (uint)AIMDataOffsets.AIM_FIRMWARE_VERSION:
                case (uint)AIMDataOffsets.AIM_FORCED_OPERATION_MODE:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_EVENT_COUNTER:
                    {
                        // Both sides are converted to int, so the runtime integer types may
                        // differ.
                        bResponse = Compare(Convert.ToInt32(sentValue, System.Globalization.CultureInfo.InvariantCulture), Convert.ToInt32(recValue, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    }

                case (uint)AIMDataOffsets.AIM_REQ_GROUNDLEAKAGE_MEASUREMENT:
                case (uint)AIMDataOffsets.AIM_REQ_LINESHORTCIRCUIT_MEASUREMENT:
                case (uint)AIMDataOffsets.AIM_GROUNDLEAKAGE_MEASUREMENT_RESULT:
                case (uint)AIMDataOffsets.AIM_LINESHORTCIRCUIT_MEASUREMENT_RESULT:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_DETACHED:
                case (uint)AIMDataOffsets.AIM_ISOLATOR_REINSERTED:
                case (uint)AIMDataOffsets.AIM_REPLACEMENT_A_TYPE_LINE_SHORT_CIRCUIT:
                case (uint)AIMDataOffsets.AIM_REPLACEMENT_MODE_MEASUREMENT_SEQUENCE_FAULT:
                case (uint)AIMDataOffsets.KACK_LOCAL_READY_STATUS:
                case (uint)AIMDataOffsets.KACK_REMOTE_READY_STATUS:
                    {
                        // Same bool mapping as the ENABLE/DISABLE group, but to the TRUE/FALSE
                        // pair.
                        BooleanResponseCodes bResponseCode = 0;
                        if ((bool)sentValue)
                            bResponseCode = BooleanResponseCodes.TRUE;
                        else
                            bResponseCode = BooleanResponseCodes.FALSE;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }

                case (uint)AIMDataOffsets.HUSH_STATUS:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        byte sentByteData = Convert.ToByte(sentValue);

                        // A sent 1 expects HUSH_ACTIVE and a sent 0 expects NORMAL_OPERATION_MODE;
                        // other values leave the zero code.
                        if (1 == sentByteData)
                            bResponseCode = BooleanResponseCodes.HUSH_ACTIVE;
                        else if (0 == sentByteData)
                            bResponseCode = BooleanResponseCodes.NORMAL_OPERATION_MODE;

                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }

                case (uint)AIMDataOffsets.KACK_AUTOMATIC_READY_DURATION:
                case (uint)AIMDataOffsets.KACK_READY_MESSAGE_DURATION:
                case (uint)AIMDataOffsets.KACK_AUTOMATIC_READY_MESSAGE_STATUS:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        byte sentByteData = Convert.ToByte(sentValue);

                        // All three IDs share one mapping: 1 goes to KACK_DURATION_500MS and 0
                        // goes to KACK_DURATION_BY_READY_STATUS.
                        if (1 == sentByteData)
                            bResponseCode = BooleanResponseCodes.KACK_DURATION_500MS;
                        else if (0 == sentByteData)
                            bResponseCode = BooleanResponseCodes.KACK_DURATION_BY_READY_STATUS;

                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }

                case (uint)AIMDataOffsets.AIM_SWITCH_INPUT_STATUS:
                    {
                        // Both sides must be ShiftTime, and only Hour and Minute are compared. If
                        // either is not a ShiftTime, bResponse keeps its initial false.
                        ShiftTime recieveShiftTime = recValue as ShiftTime;
                        ShiftTime sentShiftTime = sentValue as ShiftTime;

                        if (recieveShiftTime != null && sentShiftTime != null)
                        {
                            if (sentShiftTime.Hour == recieveShiftTime.Hour && sentShiftTime.Minute == recieveShiftTime.Minute)
                                bResponse = true;
                            else
                                bResponse = false;
                        }

                        break;
                    }
                default:
                    {
                        // compareParameters routes only AIM and AIMmV here, so the else branch
                        // handles AIMmV channels.
                        if (ChannelTypes.AIM == type)
                            bResponse = compareAIMmAParameters(iParameterID, sentValue, recValue);
                        else 
                            bResponse = compareAIMmVParameters(iParameterID, sentValue, recValue);
                        break;
                    }
            }
            return bResponse;
        }

        /// <summary>
        /// The mV-only table compares one diagnostics value as float and everything else raw.
        /// </summary>
        private static bool compareAIMmVParameters(int iParameterID, object sentValue, object recValue)
        {
            bool bResponse = false;
            switch ((uint)iParameterID)
            {
                case (uint)AIMMmVDataOffsets.AIMMV_DIAGNOSTICS_ANALOGUE_VALUE:
                    {

                        bResponse = Compare(Convert.ToSingle(sentValue, System.Globalization.CultureInfo.InvariantCulture), Convert.ToSingle(recValue, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    }
                default:
                    {

                        bResponse = Compare(sentValue, recValue);
                        break;
                    }
            }
            return bResponse;
        }

        /// <summary>
        /// The mA-only table, reached for AIM-channel IDs that compareAIParameters does not list.
        /// Several groups use the same byte-to-code pattern with different pairs of codes.
        /// </summary>
        private static bool compareAIMmAParameters(int iParameterID, object sentValue, object recValue)
        {
            bool bResponse = false;
            switch ((uint)iParameterID)
            {
                // Five different status IDs all map 1 to AIMMA_MOD_ADD_READY and 0 to
                // AIMMA_NOT_MOD_ADD_READY.
                case (uint)AIMmADataOffsets.AIMMA_MODULE_ADDRESS_STATUS:
                case (uint)AIMmADataOffsets.AIMMA_REPLACEMENT_ADDRESS_CHANGE_PRECONDITION_STATUS:
                case (uint)AIMmADataOffsets.AIMMA_FACTORY_CONFIGURATION_STATUS:
                case (uint)AIMmADataOffsets.AIMMA_SBUS_SHORT_CIRCUIT_WARN_CROSSED:
                case (uint)AIMmADataOffsets.AIMMA_REPLACEMENT_MODE_MEASUREMENT_SEQ_FAULT:
                    {
                        byte sentByteData = Convert.ToByte(sentValue);
                        BooleanResponseCodes bResponseCode = 0;
                        if (1 == sentByteData)
                            bResponseCode = BooleanResponseCodes.AIMMA_MOD_ADD_READY;
                        else if (0 == sentByteData)
                            bResponseCode = BooleanResponseCodes.AIMMA_NOT_MOD_ADD_READY;

                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }
                case (uint)AIMmADataOffsets.AIMMA_WARNING_LED_STATUS:
                case (uint)AIMmADataOffsets.AIMMA_FAULT_LED_STATUS:
                case (uint)AIMmADataOffsets.AIMMA_ADD_CHG_IN_PROG:
                case (uint)AIMmADataOffsets.AIMMA_UNOFFICIAL_UD_MODE:
                case (uint)AIMmADataOffsets.AIMMA_REPLACEMENT_IN_PROGRESS:
                    {
                        BooleanResponseCodes bResponseCode = 0;
                        if ((bool)sentValue)
                            bResponseCode = BooleanResponseCodes.TRUE;
                        else
                            bResponseCode = BooleanResponseCodes.FALSE;
                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }

                case (uint)AIMmADataOffsets.AIMMA_GROUND_SHORT_FAULT:
                case (uint)AIMmADataOffsets.AIMMA_GROUND_FAULTY:
                case (uint)AIMmADataOffsets.AIMMA_GROUND_SHORT_FAULT_WARN_CROSSED:
                case (uint)AIMmADataOffsets.AIMMA_LINE_SHORT_CIRCUIT_MODE:
                case (uint)AIMmADataOffsets.AIMMA_MODULE_REPLACEMENT_OF_EXT_LOOP_OPEN_ACTIVATED:
                case (uint)AIMmADataOffsets.AIMMA_A_TYPE_LINE_SHORT_CIRCUIT_OCCURRED:
                    {
                        // A byte 1 or 0, or a bool through Convert.ToByte, maps to ENABLE or
                        // DISABLE.
                        byte sentByteData = Convert.ToByte(sentValue);
                        BooleanResponseCodes bResponseCode = 0;
                        if (1 == sentByteData)
                            bResponseCode = BooleanResponseCodes.ENABLE;
                        else if (sentByteData == 0)
                            bResponseCode = BooleanResponseCodes.DISABLE;

                        bResponse = Compare(bResponseCode, (BooleanResponseCodes)recValue);
                        break;
                    }

                case (uint)AIMmADataOffsets.AIMMA_INTERNAL_FAULT_STATUS:
                case (uint)AIMmADataOffsets.AIMMA_INTERNAL_RS485_OR_LINE_VOL_FAIL:
                case (uint)AIMmADataOffsets.AIMMA_INCOMING_LOOP_NORMAL:
                case (uint)AIMmADataOffsets.AIMMA_OUTGOING_LOOP_NORMAL:
                case (uint)AIMmADataOffsets.AIMMA_READY_FOR_FACTORY_CONFIGURATION:
                    {
                        // These status values compare raw, so the types must match exactly.
                        bResponse = Compare(sentValue, recValue);
                        break;
                    }
                   
                case (uint)AIMmADataOffsets.AIMMA_SIREN_SOUND_PATTERN:
                    {
                        byte sentByteData = Convert.ToByte(sentValue);
                        BooleanResponseCodes bResponseCode = 0;
                        if (1 == sentByteData)
                            bResponseCode = BooleanResponseCodes.AIMMA_SIREN_LED_ENABLE;
                        else if (sentByteData == 0)
                            bResponseCode = BooleanResponseCodes.AIMMA_SIREN_LED_DISABLE;

                        // Unlike the other cases, recValue is passed still boxed rather than cast.
                        // Equals then needs it to be a boxed BooleanResponseCodes: a boxed int of
                        // the same value gives false instead of an exception.
                        bResponse = Compare(bResponseCode, recValue);
                        break;
                    }
                case (uint)AIMmADataOffsets.AIMMA_APERTURE_THRESHOLD_VALUE:
                case (uint)AIMmADataOffsets.AIMMA_PED_EVENT_DURATION:
                case (uint)AIMmADataOffsets.AIMMA_PED_SLC_TIME1_UNIT:
                case (uint)AIMmADataOffsets.AIMMA_PED_SLC_TIME1_DURATION_VALUE:
                case (uint)AIMmADataOffsets.AIMMA_PED_SLC_TIME2_UNIT:
                case (uint)AIMmADataOffsets.AIMMA_PED_SLC_TIME2_DURATION_VALUE:
                case (uint)AIMmADataOffsets.AIMMA_ACE_VALUE:
                case (uint)AIMmADataOffsets.AIMMA_ACE1_VALUE:
                case (uint)AIMmADataOffsets.AIMMA_SBUS_SHORT_CIRCUIT_COUNTER_VALUE:
                case (uint)AIMmADataOffsets.AIMMA_DIAGNOSTICS_ANALOGUE_VALUE:
                case (uint)AIMmADataOffsets.AIMMA_THRESHOLD_REFERENCE_LEVEL:                        
                case (uint)AIMmADataOffsets.AIMMA_REPLACEMENT_MODULE_LOOP_OPEN_THRESHOLD:
                    {
                        // Both sides are converted to float; the same exact-equality rule as the
                        // AIM float group applies.
                        bResponse = Compare(Convert.ToSingle(sentValue, System.Globalization.CultureInfo.InvariantCulture), Convert.ToSingle(recValue, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    }
                default:
                    {
                        bResponse = Compare(sentValue, recValue);
                        break;
                    }
            }
            return bResponse;
        }

        /// <summary>
        /// Returns true only when objSentValue.Equals(objCurValue). For the boxed value types
        /// passed here, that requires the same runtime type and value, which is why callers convert
        /// first. A null sent value throws NullReferenceException, which is caught, shown in a
        /// MessageBox and returned as false; a null received value simply compares unequal.
        /// </summary>
        private static bool Compare(object objSentValue, object objCurValue)
        {
            bool bRetValue = false;
            try
            {
                if (objSentValue.Equals(objCurValue))
                {
                    bRetValue = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return bRetValue;
        }

        /// <summary>
        /// Element-wise match over the received array's length; a shorter received array does not
        /// match, and a null array or a shorter sent array throws, is shown in a message box, and
        /// gives false.
        /// </summary>
        private static bool CompareArrays(object objSentValue, object objCurValue)
        {
            bool bRetValue = true;
            // The as-casts give null for anything that is not exactly uint[], such as a byte[] or
            // List<uint>. That null throws at .Length and lands in the catch.
            uint[] CurValueArr = objCurValue as uint[];
            uint[] SentValueArr = objSentValue as uint[];
            try
            {
                // A read-back shorter than what was written does not match. Two empty arrays count
                // as equal.
                if (CurValueArr.Length < SentValueArr.Length)
                    bRetValue = false;
                for (int count = 0; count < CurValueArr.Length; count++)
                {
                    // For example, sent {1, 2} with received {1, 2, 3} reaches index 2 of the sent
                    // array and returns false through the catch. Sent {1, 2} with received {1, 5}
                    // stops at index 1 and returns false.
                    if (CurValueArr[count] != SentValueArr[count])
                    {
                        bRetValue = false;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                bRetValue = false;
                MessageBox.Show(ex.Message);
            }
            return bRetValue;
        }
    }
}
