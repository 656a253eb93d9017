/*
 * Converts parameter values for the AIMmA, AIMmV, DIM, COB and LPSU channel types between three
 * forms. The plain form uses bool, byte, numbers, uint[] bit masks and two-byte minute/second
 * lists. The coded form uses BooleanResponseCodes, PsuEventType and DelayHoldTime. The third form
 * is display text taken from string resources. Each public entry point switches on ChannelTypes
 * and hands the value to a private per-type helper, which switches on the parameter ID and
 * otherwise passes or prints the value as it is. convertParameterValue goes from plain to coded
 * and convertReceviedParameter goes back. convertParameterValueToString and
 * convertReceviedParameterToString print the plain and coded forms, and
 * convertAimSensorCatalogueDataToValue first parses catalogue values into plain ones. Nothing is
 * kept between calls.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Resources;

namespace Link.Cob.NonSafe.Utility
{
    /// <summary>
    /// Holds only static methods and no fields, so no call depends on another having run first. The
    /// private helpers do not catch anything; the public wrappers, except
    /// convertAimmASensorCatalogueDataToValue, catch every exception, log it and return their
    /// starting value.
    /// </summary>
    public class ConversionUtility
    {
        /// <summary>
        /// Converts the Aim sensor catalogue data to value.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="paramIDValue">The param ID value.</param>
        /// <returns></returns>
        public static object convertAimSensorCatalogueDataToValue(ChannelTypes type, ParameterIdValue paramIDValue)
        {
            // Parses one catalogue entry into the plain value that convertParameterValue takes,
            // choosing the target type by parameter ID. objValue starts as string.Empty and each
            // branch replaces it in a single finished assignment. Any parse, overflow or cast
            // failure below therefore returns string.Empty after logging, never a half-converted
            // value.
            object objValue = string.Empty;
            try
            {
                // The common AIParam IDs are matched first. Only IDs not listed here reach the
                // default branch and the MA402 table, so an MA402 ID whose numeric value equals
                // one of these cases is handled by the common case.
                switch (paramIDValue.ParameterId)
                {
                    // Setpoints, delays, thresholds, correction and the min/max/area readings all
                    // become float. When Value is a string it is parsed with the current culture,
                    // so "2.5" reads as 2.5 under en-US but as 25 under de-DE, where the dot is a
                    // group separator.
                    case (int)AIParam.AIParam_HighAlarmSetpoint:
                    case (int)AIParam.AIParam_LowAlarmSetpoint:
                    case (int)AIParam.AIParam_HighAlarmDelay:
                    case (int)AIParam.AIParam_LowAlarmDelay:
                    case (int)AIParam.AIParam_FaultWindowDelay:

                    case (int)AIParam.AIParam_LowDeviationThresholdValue:
                    case (int)AIParam.AIParam_HighDeviationThresholdValue:
                    case (int)AIParam.AIParam_WarningWindowDelay:
                    case (int)AIParam.AIParam_Correction:
                    case (int)AIParam.AIParam_FaultWindowDifference:

                    case (int)AIParam.AIParam_LowDeviationDelay:
                    case (int)AIParam.AIParam_HighDeviationDelay:
                    case (int)AIParam.AIParam_TimerLength:
                    case (int)AIParam.AIParam_CurrentTheArea:
                    case (int)AIParam.AIParam_CurrentTheMin:

                    case (int)AIParam.AIParam_CurrentTheMax:
                    case (int)AIParam.AIParam_LastResetTheArea:
                    case (int)AIParam.AIParam_WarningWindowDifference:
                    case (int)AIParam.AIParam_LastResetTheMin:
                    case (int)AIParam.AIParam_LastResetTheMax:
                        objValue = System.Convert.ToSingle(paramIDValue.Value, CultureInfo.CurrentCulture);
                        break;

                    // Range is narrowed to byte. Text or numbers outside 0 to 255 throw
                    // OverflowException, which the catch below turns into a string.Empty result.
                    case (int)AIParam.AIParam_Range:
                        objValue = System.Convert.ToByte(paramIDValue.Value);
                        break;

                    // Direction flags and FaultWindowEnable go through a byte, so numeric text
                    // such as "0" or "2" works and any non-zero value becomes true. The text
                    // "True" throws FormatException here, unlike in the Convert.ToBoolean group
                    // below.
                    case (int)AIParam.AIParam_HighAlarmDirection:
                    case (int)AIParam.AIParam_LowAlarmDirection:
                    case (int)AIParam.AIParam_FaultWindowEnable:
                    case (int)AIParam.AIParam_MajorWindowDirection:
                    case (int)AIParam.AIParam_MinorWindowDirection:
                        {
                            byte temp = System.Convert.ToByte(paramIDValue.Value);
                            if (temp == 0)
                            {
                                objValue = false;
                            }
                            else
                            {
                                objValue = true;
                            }

                        }
                        break;

                    // Enable, latching, auto-reset and timer flags use Convert.ToBoolean. It
                    // accepts a bool, any number (non-zero is true) or the text "True"/"False" in
                    // any case, but throws FormatException for text such as "1".
                    case (int)AIParam.AIParam_HighAlarmEnable:
                    case (int)AIParam.AIParam_HighAlarmLatching:
                    case (int)AIParam.AIParam_LowAlarmEnable:
                    case (int)AIParam.AIParam_LowAlarmLatching:
                    case (int)AIParam.AIParam_FaultAutoReset:
                    case (int)AIParam.AIParam_WarningWindowEnable:
                    case (int)AIParam.AIParam_WarningAutoReset:
                    case (int)AIParam.AIParam_LowDeviationEnable:
                    case (int)AIParam.AIParam_LowDeviationLatching:
                    case (int)AIParam.AIParam_HighDeviationEnable:
                    case (int)AIParam.AIParam_HighDeviationLatching:
                    case (int)AIParam.AIParam_AlarmInhibitEnable:
                    case (int)AIParam.AIParam_ExternalInhibitEnable:
                    case (int)AIParam.AIParam_ExternalResetEnable:
                    case (int)AIParam.AIParam_HighAlarmAutoReset:
                    case (int)AIParam.AIParam_LowAlarmAutoReset:
                    case (int)AIParam.AIParam_LowDeviationAutoReset:
                    case (int)AIParam.AIParam_HighDeviationAutoReset:
                    case (int)AIParam.AIParam_TimerEnable:
                        objValue = System.Convert.ToBoolean(paramIDValue.Value);
                        break;

                    // Message languages are parsed as double rather than float, with the current
                    // culture, so a string uses the same separator rules as the float group.
                    case (int)AIParam.AIParam_MessageLanguage1:
                    case (int)AIParam.AIParam_MessageLanguage2:
                        objValue = System.Convert.ToDouble(paramIDValue.Value, CultureInfo.CurrentCulture);
                        break;

                    // Message options share the double conversion of the language IDs; only the
                    // case grouping separates them.
                    case (int)AIParam.AIParam_HighAlarmMessageOption:
                    case (int)AIParam.AIParam_LowAlarmMessageOption:
                    case (int)AIParam.AIParam_FaultMessageOption:
                    case (int)AIParam.AIParam_WarningMessageOption:
                        objValue = System.Convert.ToDouble(paramIDValue.Value, CultureInfo.CurrentCulture);
                        break;


                    // ShiftTime_Limit1 becomes int. The text "1.5" throws FormatException, while a
                    // double 2.5 is rounded to the even value 2.
                    case (int)AIParam.AIParam_ShiftTime_Limit1:
                        objValue = System.Convert.ToInt32(paramIDValue.Value);
                        break;

                    // ShiftTime text is split on ':' into hour and minute, so "07:30" gives Hour 7
                    // and Minute 30. A third part such as seconds is ignored. Text without a colon
                    // throws IndexOutOfRangeException on value[1], and the method returns
                    // string.Empty.
                    case (int)AIParam.AIParam_ShiftTime:
                        string[] value = paramIDValue.Value.ToString().Split(':');

                        // The object initializer stores into objValue only after both
                        // Convert.ToInt32 calls succeed. A bad minute text therefore never leaves
                        // a half-filled ShiftTime as the result.
                        objValue = new ShiftTime()
                        {
                            Hour = System.Convert.ToInt32(value[0]),
                            Minute = System.Convert.ToInt32(value[1])
                        };

                        break;

                    // CalibrationFactor is parsed as float with the current culture, the same way
                    // as the first group.
                    case (int)AIParam.AIParam_CalibrationFactor:

                        objValue = System.Convert.ToSingle(paramIDValue.Value, CultureInfo.CurrentCulture);
                        break;

                    // Only AIMmA has a second, per-type table. Every other channel type gets the
                    // catalogue value back exactly as it arrived, unparsed strings included.
                    default:
                        if (type == ChannelTypes.AIMmA)
                        {
                            // This call sits inside the try, so the exceptions the MA402 table
                            // lets through are logged here as well.
                            objValue = convertAimmASensorCatalogueDataToValue(paramIDValue);
                        }
                        else
                        {
                            objValue = paramIDValue.Value;
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Concatenates the inner exception, message and stack trace into one trace line; a
                // null InnerException adds nothing. Control then reaches the return with
                // string.Empty still in objValue.
                LinkTraceLog.WriteLine(ex.InnerException + ex.Message + ex.StackTrace);
            }
            return objValue;
        }

        /// <summary>
        /// Parses MA402-specific catalogue values for AIMmA channels: thresholds and delays to
        /// float, enable and auto-reset flags to bool through a byte, and latching flags through
        /// Convert.ToBoolean. It has no catch of its own. A direct caller sees FormatException,
        /// OverflowException or InvalidCastException, while calls from
        /// convertAimSensorCatalogueDataToValue are logged there.
        /// </summary>
        public static object convertAimmASensorCatalogueDataToValue(ParameterIdValue paramIDValue)
        {
            object objValue = string.Empty;
            switch (paramIDValue.ParameterId)
            {
                // Thresholds and delays are parsed as float with the current culture, as in the
                // common table.
                case (int)MA402Param.MA402_AIParam_FaultThresholdValue:
                case (int)MA402Param.MA402_AIParam_FaultDelay:
                case (int)MA402Param.MA402_AIParam_HighAlarmSetpoint:
                case (int)MA402Param.MA402_AIParam_HighAlarmDelay:
                case (int)MA402Param.MA402_AIParam_LowAlarmSetpoint:
                case (int)MA402Param.MA402_AIParam_LowAlarmDelay:
                case (int)MA402Param.MA402_AIParam_WarningThresholdValue:
                case (int)MA402Param.MA402_AIParam_WarningDelay:
                case (int)MA402Param.MA402_AIParam_HighDeviationThresholdValue:
                case (int)MA402Param.MA402_AIParam_HighDeviationDelay:
                case (int)MA402Param.MA402_AIParam_LowDeviationThresholdValue:
                case (int)MA402Param.MA402_AIParam_LowDeviationDelay:
                    objValue = System.Convert.ToSingle(paramIDValue.Value, CultureInfo.CurrentCulture);
                    break;

                // Enable and auto-reset flags pass through a byte, so the catalogue text "1" gives
                // true. convertAIMmAParameterValue later turns that true into byte 1, and for the
                // auto-reset IDs into BooleanResponseCodes.Warning.
                case (int)MA402Param.MA402_AIParam_FaultEnable:
                case (int)MA402Param.MA402_AIParam_HighAlarmEnable:
                case (int)MA402Param.MA402_AIParam_HighAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_LowAlarmEnable:
                case (int)MA402Param.MA402_AIParam_LowAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_WarningEnable:
                case (int)MA402Param.MA402_AIParam_WarningAutoReset:
                case (int)MA402Param.MA402_AIParam_HighDeviationEnable:
                case (int)MA402Param.MA402_AIParam_HighDeviationAutoReset:
                case (int)MA402Param.MA402_AIParam_LowDeviationEnable:
                case (int)MA402Param.MA402_AIParam_LowDeviationAutoReset:
                    byte value = System.Convert.ToByte(paramIDValue.Value);
                    if (value == 0)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;

                // Latching flags use Convert.ToBoolean instead, so they accept "True"/"False" text
                // or numbers but not the text "1".
                case (int)MA402Param.MA402_AIParam_HighAlarmLatching:
                case (int)MA402Param.MA402_AIParam_LowAlarmLatching:
                case (int)MA402Param.MA402_AIParam_WarningLatching:
                case (int)MA402Param.MA402_AIParam_HighDeviationLatching:
                case (int)MA402Param.MA402_AIParam_LowDeviationLatching:
                    objValue = System.Convert.ToBoolean(paramIDValue.Value);
                    break;

                // Unlisted MA402 IDs keep the catalogue value unchanged, including strings that
                // were never parsed.
                default:
                    objValue = paramIDValue.Value;
                    break;
            }

            return objValue;
        }
        /// <summary>
        /// Converts the RXD value to string.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        public static string convertReceviedParameterToString(ChannelTypes type, ParameterIdValue data, ParameterList parameterList)
        {
            // Prints a coded value, the kind convertParameterValue returns, as display text by
            // channel type. COB gets the whole ParameterIdValue and the parameter list because its
            // channel-list text depends on the coded ROM_CNE_Type value. The other types need only
            // the ID and value.
            int iParameterId = data.ParameterId;
            object value = data.Value;
            string strValue = string.Empty;
            try
            {
                switch (type)
                {
                    case ChannelTypes.AIMmA:
                    case ChannelTypes.AIMmV:
                        strValue = convertAIReceviedParameterValueToString(type, iParameterId, value);
                        break;
                    case ChannelTypes.DIM:
                        strValue = convertDIMReceviedParameterValueToString(iParameterId, value);
                        break;
                    case ChannelTypes.COB:
                        strValue = convertROMReceviedParameterValueToString(data, parameterList);
                        break;
                    case ChannelTypes.LPSU:
                        strValue = convertLocalPSUReceviedParameterValueToString(iParameterId, value);
                        break;
                    // Unknown channel types print the value with ToString. A null value throws
                    // NullReferenceException here, which is logged, and string.Empty is returned.
                    default:
                        strValue = value.ToString();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Whatever failed in a helper, the caller receives string.Empty, never partial
                // text.
                LinkTraceLog.WriteLine(ex.InnerException + ex.Message + ex.StackTrace);
            }
            return strValue;
        }

        /// <summary>
        /// Converts the AI received parameter value to string.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertAIReceviedParameterValueToString(ChannelTypes type, int iParameterID, object value)
        {
            // Prints coded AI values. Each coded branch compares against exactly two codes and
            // leaves string.Empty for any other code, such as NA. The casts are unboxing casts, so
            // value must box a BooleanResponseCodes (or its underlying integer type), or
            // InvalidCastException goes to the public wrapper.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                // FaultWindowEnable is grouped with the enable flags because
                // convertAIParameterValue turns it into Enabled or Disabled like the others.
                case (int)AIParam.AIParam_HighAlarmEnable:
                case (int)AIParam.AIParam_LowAlarmEnable:
                case (int)AIParam.AIParam_FaultWindowEnable:
                case (int)AIParam.AIParam_WarningWindowEnable:
                case (int)AIParam.AIParam_LowDeviationEnable:
                case (int)AIParam.AIParam_HighDeviationEnable:
                case (int)AIParam.AIParam_AlarmInhibitEnable:
                case (int)AIParam.AIParam_ExternalInhibitEnable:
                case (int)AIParam.AIParam_ExternalResetEnable:
                case (int)AIParam.AIParam_TimerEnable:
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Disabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Enabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }

                    break;

                // A Falling code shows the RISING text and Rising shows FALLING.
                // convertAIParameterValue maps raw 0 to Falling, so raw 0 reads as RISING here,
                // just as it does in convertAIParameterValueToString.
                case (int)AIParam.AIParam_HighAlarmDirection:
                case (int)AIParam.AIParam_LowAlarmDirection:
                case (int)AIParam.AIParam_MajorWindowDirection:
                case (int)AIParam.AIParam_MinorWindowDirection:
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Falling)
                    {
                        objValue = StringResourseUtility.GetStringResource("RISING");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Rising)
                    {
                        objValue = StringResourseUtility.GetStringResource("FALLING");
                    }
                    break;

                // Auto-reset IDs share the latching texts because convertAIParameterValue turns
                // these IDs into Latching or NonLatching too.
                case (int)AIParam.AIParam_HighAlarmLatching:
                case (int)AIParam.AIParam_LowAlarmLatching:
                case (int)AIParam.AIParam_FaultAutoReset:
                case (int)AIParam.AIParam_WarningAutoReset:
                case (int)AIParam.AIParam_LowDeviationLatching:
                case (int)AIParam.AIParam_HighDeviationLatching:
                case (int)AIParam.AIParam_HighAlarmAutoReset:
                case (int)AIParam.AIParam_LowAlarmAutoReset:
                case (int)AIParam.AIParam_LowDeviationAutoReset:
                case (int)AIParam.AIParam_HighDeviationAutoReset:
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.NonLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Latching)
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }
                    break;

                // ShiftTime stays an object in the coded form and is printed as two-digit hour and
                // minute, so Hour 7 and Minute 5 give "07:05". PadLeft never shortens text, so
                // Hour 123 gives "123". Any other value, such as unparsed catalogue text, is
                // printed with ToString.
                case (int)AIParam.AIParam_ShiftTime:
                    ShiftTime time = value as ShiftTime;
                    if (time != null)
                    {
                        objValue = string.Format("{0}:{1}", time.Hour.ToString().PadLeft(2, '0'), time.Minute.ToString().PadLeft(2, '0'));
                    }
                    else
                    {
                        objValue = value.ToString();
                    }
                    break;

                // IDs outside the common AIParam table go to the per-type text. Another channel
                // type would leave string.Empty, but the public wrapper only sends AIMmA and AIMmV
                // here.
                default:
                    switch (type)
                    {
                        case ChannelTypes.AIMmA:
                            objValue = convertAIMmAReceivedParameterValueToString(iParameterID, value);
                            break;
                        case ChannelTypes.AIMmV:
                            objValue = convertAIMmVReceivedParameterValueToString(iParameterID, value);
                            break;
                    }
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the aim MV received parameter value to string.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertAIMmVReceivedParameterValueToString(int iParameterID, object value)
        {
            // Prints every MV401 value with ToString. A null value throws NullReferenceException,
            // which the public wrapper logs.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)MV401Param.MV401_AIParam_DeviceInput_Type:

                    objValue = value.ToString();
                    break;
                default:
                    objValue = value.ToString();
                    break;
            }

            return objValue;
        }

        /// <summary>
        /// Converts the aim MA received parameter value to string.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertAIMmAReceivedParameterValueToString(int iParameterID, object value)
        {
            // Prints coded MA402 values. Each coded branch handles two codes and leaves
            // string.Empty for any other, such as NA. Unlisted IDs are printed with ToString.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)MA402Param.MA402_AIParam_DeviceInput_Type:

                    // The input type is compared with the AimMaInputTypeSink and
                    // AimMaInputTypeSource codes and shown as the fixed words "Sink" and "Source",
                    // which are not looked up in the string resources.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.AimMaInputTypeSink)
                    {
                        objValue = "Sink";
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.AimMaInputTypeSource)
                    {
                        objValue = "Source";
                    }

                    break;

                case (int)MA402Param.MA402_AIParam_FaultEnable:
                case (int)MA402Param.MA402_AIParam_HighAlarmEnable:
                case (int)MA402Param.MA402_AIParam_LowAlarmEnable:
                case (int)MA402Param.MA402_AIParam_WarningEnable:
                case (int)MA402Param.MA402_AIParam_HighDeviationEnable:
                case (int)MA402Param.MA402_AIParam_LowDeviationEnable:

                    // Only Enabled and Disabled give text here. The cast throws if value is a
                    // plain bool rather than a boxed code.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Disabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Enabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }

                    break;

                case (int)MA402Param.MA402_AIParam_HighAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_LowAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_WarningAutoReset:
                case (int)MA402Param.MA402_AIParam_HighDeviationAutoReset:
                case (int)MA402Param.MA402_AIParam_LowDeviationAutoReset:

                    // Trip shows FAULT and Warning shows WARNING. These are the texts
                    // convertAIMmAParameterValueToString gives for raw 0 and 1, since
                    // convertAIMmAParameterValue maps 0 to Trip and 1 to Warning. NA, which that
                    // method returns for other bytes, gives string.Empty.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Trip)
                    {
                        objValue = StringResourseUtility.GetStringResource("FAULT");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Warning)
                    {
                        objValue = StringResourseUtility.GetStringResource("WARNING");
                    }

                    break;
                case (int)MA402Param.MA402_AIParam_HighAlarmLatching:
                case (int)MA402Param.MA402_AIParam_LowAlarmLatching:
                case (int)MA402Param.MA402_AIParam_WarningLatching:
                case (int)MA402Param.MA402_AIParam_HighDeviationLatching:
                case (int)MA402Param.MA402_AIParam_LowDeviationLatching:
                    // The latching IDs use the same two latching texts as the common AI table.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.NonLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Latching)
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }

                    break;

                default:
                    objValue = value.ToString();
                    break;

            }

            return objValue;
        }


        /// <summary>
        /// Converts the DIM received parameter value to string.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertDIMReceviedParameterValueToString(int iParameterID, object value)
        {
            // Prints coded DIM values. Coded flags compare against two or three codes and leave
            // string.Empty for any other. Channel lists are expanded from their uint[] bit masks,
            // and unlisted IDs use ToString.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)DIParam.DIParam_Latching_Enable:
                    // convertDIMParameterValue makes NonLatching from false and Latching from
                    // true, so these texts match the raw path for the same bool.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.NonLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Latching)
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }
                    break;

                // NormallyOpen comes from raw true and NormallyClosed from raw false in
                // convertDIMParameterValue, which keeps both string paths in step.
                case (int)DIParam.DIParam_Operating_State:
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.NormallyOpen)
                    {
                        objValue = StringResourseUtility.GetStringResource("NORMALLY_OPEN");

                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.NormallyClosed)
                    {
                        objValue = StringResourseUtility.GetStringResource("NORMALLY_CLOSED");

                    }
                    break;

                // The three OPSC codes correspond to raw supervision types 0, 1 and 2 in
                // convertDIMParameterValue. NA, which that method keeps for a byte above 2, gives
                // string.Empty.
                case (int)DIParam.DIParam_Supervision_Type:
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.OPSCUnSupervised)
                    {
                        objValue = StringResourseUtility.GetStringResource("UNSUPERVISED");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.OPSCSupervised)
                    {
                        objValue = StringResourseUtility.GetStringResource("SUPERVISED_OC");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.OPSCSCSupervised)
                    {
                        objValue = StringResourseUtility.GetStringResource("SUPERVISED_OC_SC");
                    }

                    break;

                case (int)DIParam.DIM_AlarmChannels_ConfiguredList:
                case (int)DIParam.DIM_InhibitChannels_ConfiguredList:
                case (int)DIParam.DIM_ResetChannels_ConfiguredList:

                    // Channel lists are still a uint[] in the coded form. BitConverter splits each
                    // uint into four bytes in host byte order, least significant first on
                    // little-endian hosts. Bit k of word j therefore lands at bit index 32*j + k
                    // in GetChannelList.
                    uint[] receviednetChannelValue = (uint[])value;
                    List<byte> lstReceivedNetChannelValue = new List<byte>();
                    foreach (uint channelValue in receviednetChannelValue)
                    {
                        lstReceivedNetChannelValue.AddRange(System.BitConverter.GetBytes(channelValue));
                    }
                    List<string> ReceivedChannelList = GetChannelList(lstReceivedNetChannelValue);
                    // DIM never takes the COB single-channel rule, so the false flag has no effect
                    // and a single channel prints its own label.
                    objValue = GetButtonText(ReceivedChannelList, false, ChannelTypes.DIM);

                    break;

                case (int)DIParam.DIM_DelayTimer_Enable:
                case (int)DIParam.DIM_HoldTimer_Enable:
                case (int)DIParam.DIM_ThresholdTimer_Enable:
                    // The three timer enables share one mapping; any code other than Enabled or
                    // Disabled leaves string.Empty.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Disabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Enabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }

                    break;


                case (int)DIParam.DIM_Fault_Latching_Enable:

                    // Alarm, Fault, Warning and RemoteInteraction get four texts.
                    // convertDIMReceviedParameterValue numbers these 0 to 3, the same order
                    // convertDIMParameterValueToString uses for raw bytes. Any other event type
                    // gives string.Empty.
                    if ((PsuEventType)value == PsuEventType.Alarm)
                    {
                        objValue = StringResourseUtility.GetStringResource("ALARM");
                    }
                    else if ((PsuEventType)value == PsuEventType.Fault)
                    {
                        objValue = StringResourseUtility.GetStringResource("FAULT");
                    }
                    else if ((PsuEventType)value == PsuEventType.Warning)
                    {
                        objValue = StringResourseUtility.GetStringResource("WARNING");
                    }
                    else if ((PsuEventType)value == PsuEventType.RemoteInteraction)
                    {
                        objValue = StringResourseUtility.GetStringResource("REMOTE_INTERACTION");
                    }
                    break;

                default:
                    objValue = value.ToString();
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the ROM received parameter value to string.
        /// </summary>
        /// <param name="dataValue">The parameter ID and value.</param>
        /// <param name="parameterList">The parameter list.</param>
        /// <returns></returns>
        private static string convertROMReceviedParameterValueToString(ParameterIdValue dataValue, ParameterList parameterList)
        {
            // Prints coded COB values. parameterList is read only for the channel-list IDs. There
            // its ROM_CNE_Type entry must already be in coded form, because it is unboxed as a
            // BooleanResponseCodes.
            int iParameterID = dataValue.ParameterId;
            object value = dataValue.Value;
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)ROParam.ROM_Operating_Action:

                    // convertROMParameterValue makes Pulse from raw true and Steady from false, so
                    // these texts match convertROMParameterValueToString for the same bool.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Steady)
                    {
                        objValue = StringResourseUtility.GetStringResource("TXT_ACTION_ON_NEW_EVENT_STEADY");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Pulse)
                    {
                        objValue = StringResourseUtility.GetStringResource("TXT_ACTION_ON_NEW_EVENT_PULSE");
                    }
                    break;
                // All three timer-enable IDs share one mapping; any code other than Enabled or
                // Disabled leaves string.Empty.
                case (int)ROParam.ROM_DelayTimer_Enabled:
                case (int)ROParam.ROM_HoldTimer_Enabled:
                case (int)ROParam.ROM_Timer_Enabled:

                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Enabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Disabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    break;
                case (int)ROParam.ROM_CNE_Type:

                    // Master shows the CNE_TYPE_RADIO_TEXT_NORMAL text. convertROMParameterValue
                    // turns raw false into Master, and convertROMParameterValueToString also shows
                    // raw false with that text, so the two paths agree.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Master)
                    {
                        objValue = StringResourseUtility.GetStringResource("CNE_TYPE_RADIO_TEXT_NORMAL");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Normal)
                    {
                        objValue = StringResourseUtility.GetStringResource("CNE_TYPE_RADIO_TEXT_MASTER");
                    }

                    break;
                case (int)ROParam.ROM_Latching_Enable:

                    // Latching and NonLatching come from raw true and false; any other code leaves
                    // string.Empty.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Latching)
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.NonLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    break;
                case (int)ROParam.ROM_Fail_Enable:

                    // Energized shows the DEENERGISED text. convertROMParameterValue turns raw
                    // false into Energized, and the raw path also shows false as DEENERGISED.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.Energized)
                    {
                        objValue = StringResourseUtility.GetStringResource("DEENERGISED");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.DeEnergized)
                    {
                        objValue = StringResourseUtility.GetStringResource("ENERGISED");
                    }

                    break;
                case (int)ROParam.ROM_SchemeVotingChannel_Invalid:
                case (int)ROParam.ROM_VotedFaultInptuChannelList_Invalid:
                case (int)ROParam.ROM_VotedFaultInptuChannelList_Deenergised:
                case (int)ROParam.ROM_VotedFaultInptuChannelList_Energised:
                case (int)ROParam.ROM_SchemeInputChannelList:
                case (int)ROParam.ROM_TimerChannelList:

                    // The bytes are expanded the same way as the DIM lists. The uint[] passes
                    // through convertROMParameterValue unchanged, so its bit layout is the one the
                    // plain form had.
                    uint[] receviednetChannelValue = (uint[])value;
                    List<byte> lstReceivedNetChannelValue = new List<byte>();
                    foreach (uint channelValue in receviednetChannelValue)
                    {
                        lstReceivedNetChannelValue.AddRange(System.BitConverter.GetBytes(channelValue));
                    }
                    List<string> ReceivedChannelList = GetChannelList(lstReceivedNetChannelValue);
                    // The single-channel text depends on the output module's CNE type code held in
                    // the same parameter list. Without it a single channel shows the "enabled"
                    // text, as in the raw path.
                    ParameterIdValue cneType = parameterList.Find((int)ROParam.ROM_CNE_Type);
                    // Only the Master code sets the flag, and convertROMParameterValue makes
                    // Master from raw false. The plain path likewise tests for false.
                    bool isNormalCnE = cneType != null && (BooleanResponseCodes)cneType.Value == BooleanResponseCodes.Master;
                    objValue = GetButtonText(ReceivedChannelList, isNormalCnE, ChannelTypes.COB);
                    break;

                case (int)ROParam.ROM_NE_DelayTimer:
                case (int)ROParam.ROM_NE_HoldTimer:

                    // The coded timer is a DelayHoldTime built by convertROMParameterValue.
                    // Minutes and seconds print as two digits each, so Minute 2 and Second 5 give
                    // "02:05 (" followed by the UNIT_MINUTE_SECOND text and ")".
                    DelayHoldTime receivedDelayHoldTime = (DelayHoldTime)value;
                    objValue = string.Format("{0}:{1}" + " (" + StringResourseUtility.GetStringResource("UNIT_MINUTE_SECOND") + ")", receivedDelayHoldTime.Minute.ToString().PadLeft(2, '0'), receivedDelayHoldTime.Second.ToString().PadLeft(2, '0'));
                    break;

                default:
                    // Unlisted COB IDs print with ToString. That includes NA, which
                    // convertROMParameterValue returns for every ID it does not list, so such a
                    // parameter shows NA's enum name.
                    objValue = value.ToString();
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the local PSU received parameter value to string.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertLocalPSUReceviedParameterValueToString(int iParameterID, object value)
        {
            // Prints coded LPSU values. Only operating state and latching are coded. Fault and
            // supervision types stay numeric in the coded form, so they are read here with
            // Convert.ToByte, as in convertLocalPSUParameterValueToString.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)INLocal_Param.LocalPSUParam_OperatingState:
                    // NormallyOpen and NormallyClosed come from raw true and false in
                    // convertPsuParameterValue; other codes leave string.Empty.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.NormallyOpen)
                    {
                        objValue = StringResourseUtility.GetStringResource("NORMALLY_OPEN");

                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.NormallyClosed)
                    {
                        objValue = StringResourseUtility.GetStringResource("NORMALLY_CLOSED");

                    }
                    break;

                case (int)INLocal_Param.LocalPSUParam_FaultType:

                    // Fault types 0 to 3 map to four texts and any other byte leaves string.Empty.
                    // A number above 255 or a negative number throws OverflowException.
                    byte localPSUFaultType = System.Convert.ToByte(value);

                    if (localPSUFaultType == 0)
                    {
                        objValue = StringResourseUtility.GetStringResource("ALARM");
                    }
                    else if (localPSUFaultType == 1)
                    {
                        objValue = StringResourseUtility.GetStringResource("FAULT");
                    }
                    else if (localPSUFaultType == 2)
                    {
                        objValue = StringResourseUtility.GetStringResource("WARNING");
                    }
                    else if (localPSUFaultType == 3)
                    {
                        objValue = StringResourseUtility.GetStringResource("REMOTE_INTERACTION");
                    }
                    break;

                case (int)INLocal_Param.LocalPSUParam_LatchingEnable:
                    // convertPsuParameterValue makes Latching from true and NonLatching from
                    // false, so the same bool prints the same text on both paths.
                    if ((BooleanResponseCodes)value == BooleanResponseCodes.NonLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    else if ((BooleanResponseCodes)value == BooleanResponseCodes.Latching)
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }
                    break;

                case (int)INLocal_Param.LocalPSUParam_SupervisionType:
                    // The byte is compared with the four LocalPSUSupervisionType members cast to
                    // int. A value that matches none of them leaves string.Empty.
                    byte supervisionType = System.Convert.ToByte(value);
                    switch (supervisionType)
                    {
                        case (int)LocalPSUSupervisionType.UnSupervised:
                            objValue = StringResourseUtility.GetStringResource("NORMAL_PSU");
                            break;
                        case (int)LocalPSUSupervisionType.SupervisedOC:
                            objValue = StringResourseUtility.GetStringResource("ACK_GLOBAL");
                            break;
                        case (int)LocalPSUSupervisionType.SupervisedSCOC:
                            objValue = StringResourseUtility.GetStringResource("RESET_GLOBAL");
                            break;
                        case (int)LocalPSUSupervisionType.SupervisedSCOCNormalState:
                            objValue = StringResourseUtility.GetStringResource("INHIBIT_GLOBAL");
                            break;


                    }

                    break;
                default:
                    objValue = value.ToString();
                    break;
            }
            return objValue;
        }
        /// <summary>
        /// Gets the channel list.
        /// </summary>
        /// <param name="paramValue">The param value.</param>
        /// <returns></returns>
        private static List<string> GetChannelList(object paramValue)
        {
            // Expands a List<byte> bit mask into channel labels in ascending bit order. The
            // parameter is typed object but is cast straight to List<byte>, so any other argument
            // throws InvalidCastException. BitArray reads each byte least significant bit first,
            // so the first byte 0x05 sets bit indexes 0 and 2.
            List<string> strChannelList = new List<string>();
            List<byte> lstParamValue = (List<byte>)paramValue;
            System.Collections.BitArray channelBits = new System.Collections.BitArray(lstParamValue.ToArray());
            int channelNumber = 0;

            // Bit indexes 0 to 63 become labels in the "#i00" format, so index 0 gives "i01" and
            // index 9 gives "i10". Index 64 and above restart at 1 with "#o000", so index 64 gives
            // "o001" and index 66 gives "o003". All i labels therefore come before the o labels.
            for (int bitIndex = 0; bitIndex < channelBits.Length; bitIndex++)
            {
                if (channelBits[bitIndex])
                {
                    if (bitIndex < 64)
                    {
                        channelNumber = bitIndex + 1;
                        strChannelList.Add(channelNumber.ToString("#i00"));

                    }
                    else
                    {
                        channelNumber = (bitIndex + 1) - 64;
                        strChannelList.Add(channelNumber.ToString("#o000"));
                    }
                }

            }
            return strChannelList;
        }

        /// <summary>
        /// Gets the button text.
        /// </summary>
        /// <param name="strChannelList">The string channel list.</param>
        /// <returns></returns>
        private static string GetButtonText(List<string> strChannelList, bool isNormalCnE, ChannelTypes type)
        {
            // Joins channel labels into one display text. An empty list gives "--" and several
            // labels are joined with ", " whatever the type or flag. A single label is shown as it
            // is, except for COB when isNormalCnE is false, where the MESSAGE_ENABLED text
            // replaces it.
            var strText = string.Empty;
            if (strChannelList.Count == 0)
            {
                strText = "--";
            }
            else if (strChannelList.Count == 1)
            {
                // For COB with one channel, ["o002"] with isNormalCnE true gives "o002", and with
                // it false gives the MESSAGE_ENABLED text.
                if (type == ChannelTypes.COB)
                {
                    if (isNormalCnE)
                    {
                        strText = strChannelList[0];
                    }
                    else
                    {
                        strText = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }
                }

                else
                {
                    strText = strChannelList[0];
                }
            }
            else
            {
                // Every label but the last gets a trailing ", " and the last is added bare, so
                // ["i01", "o002"] gives "i01, o002" with no separator at the end.
                StringBuilder sbChannelList = new StringBuilder();
                for (int i = 0; i < strChannelList.Count - 1; i++)
                {
                    sbChannelList.Append(strChannelList[i]).Append(", ");
                }
                sbChannelList.Append(strChannelList[strChannelList.Count - 1]);
                strText = sbChannelList.ToString();
            }

            return strText;
        }
        /// <summary>
        /// Converts the value of receving parameter.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static object convertParameterValue(ChannelTypes type, int iParameterID, object value)
        {
            // Turns a plain value into its coded form by channel type. Channel types not listed,
            // and any logged failure, return string.Empty rather than NA, even for the helpers
            // whose own start value is NA.
            object objValue = string.Empty;
            try
            {
                switch (type)
                {
                    case ChannelTypes.AIMmA:
                    case ChannelTypes.AIMmV:
                        objValue = convertAIParameterValue(type, iParameterID, value);
                        break;
                    case ChannelTypes.DIM:
                        objValue = convertDIMParameterValue(iParameterID, value);
                        break;
                    case ChannelTypes.COB:
                        objValue = convertROMParameterValue(iParameterID, value);
                        break;
                    case ChannelTypes.LPSU:
                        objValue = convertPsuParameterValue(iParameterID, value);
                        break;

                }
            }
            catch (System.Exception ex)
            {
                LinkTraceLog.WriteLine(ex.InnerException + ex.Message + ex.StackTrace);
            }
            return objValue;
        }

        /// <summary>
        /// Converts the psu parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertPsuParameterValue(int iParameterID, object value)
        {
            // Both listed IDs unbox value as bool, so a byte or a string here throws
            // InvalidCastException, unlike the DIM helper, which uses Convert.ToBoolean. Every
            // branch assigns, so the NA start value is never returned.
            object objValue = BooleanResponseCodes.NA;
            switch (iParameterID)
            {
                case (int)INLocal_Param.LocalPSUParam_OperatingState:

                    bool normallyOpen = (bool)value;
                    if (normallyOpen)
                    {
                        objValue = BooleanResponseCodes.NormallyOpen;
                    }
                    else
                    {
                        objValue = BooleanResponseCodes.NormallyClosed;
                    }
                    break;
                case (int)INLocal_Param.LocalPSUParam_LatchingEnable:

                    bool isLatching = (bool)value;
                    if (isLatching)
                    {
                        objValue = BooleanResponseCodes.Latching;
                    }
                    else
                    {
                        objValue = BooleanResponseCodes.NonLatching;
                    }

                    break;
                default:
                    // The fault and supervision types keep their numeric value.
                    objValue = value;
                    break;
            }

            return objValue;
        }

        /// <summary>
        /// Converts the AI parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertAIParameterValue(ChannelTypes type, int iParameterID, object value)
        {
            // Maps plain AI values to coded ones. Delays and counters become strings, measured
            // values become double, and flags become BooleanResponseCodes. IDs outside the common
            // table go to the per-type table.
            object objValue = string.Empty;
            switch (iParameterID)
            {
                // These IDs become their ToString text, and convertAIReceviedParameterValue later
                // returns that text unchanged. A delay of 5 therefore comes back as the string
                // "5", not the number.
                case (int)AIParam.AIParam_HighAlarmDelay:
                case (int)AIParam.AIParam_LowAlarmDelay:
                case (int)AIParam.AIParam_Range:
                case (int)AIParam.AIParam_FaultWindowDelay:
                case (int)AIParam.AIParam_ShiftTime_Limit1:
                case (int)AIParam.AIParam_WarningWindowDelay:
                case (int)AIParam.AIParam_TimerLength:
                    objValue = value.ToString();
                    break;

                case (int)AIParam.AIParam_HighAlarmSetpoint:
                case (int)AIParam.AIParam_LowAlarmSetpoint:
                case (int)AIParam.AIParam_MessageLanguage1:
                case (int)AIParam.AIParam_MessageLanguage2:
                case (int)AIParam.AIParam_HighAlarmMessageOption:
                case (int)AIParam.AIParam_LowAlarmMessageOption:
                case (int)AIParam.AIParam_FaultMessageOption:
                case (int)AIParam.AIParam_WarningMessageOption:
                case (int)AIParam.AIParam_CalibrationFactor:
                case (int)AIParam.AIParam_LowDeviationThresholdValue:
                case (int)AIParam.AIParam_HighDeviationThresholdValue:
                case (int)AIParam.AIParam_Correction:
                case (int)AIParam.AIParam_FaultWindowDifference:
                case (int)AIParam.AIParam_LowDeviationDelay:
                case (int)AIParam.AIParam_HighDeviationDelay:
                case (int)AIParam.AIParam_CurrentTheArea:
                case (int)AIParam.AIParam_CurrentTheMin:
                case (int)AIParam.AIParam_CurrentTheMax:
                case (int)AIParam.AIParam_LastResetTheArea:
                case (int)AIParam.AIParam_WarningWindowDifference:
                case (int)AIParam.AIParam_LastResetTheMin:
                case (int)AIParam.AIParam_LastResetTheMax:
                    objValue = System.Convert.ToDouble(value);
                    break;
                // Convert.ToBoolean accepts bool, numbers (non-zero is true) and "True"/"False"
                // text, so the flag becomes Enabled for any non-zero input.
                case (int)AIParam.AIParam_HighAlarmEnable:
                case (int)AIParam.AIParam_LowAlarmEnable:
                case (int)AIParam.AIParam_FaultWindowEnable:
                case (int)AIParam.AIParam_WarningWindowEnable:
                case (int)AIParam.AIParam_LowDeviationEnable:
                case (int)AIParam.AIParam_HighDeviationEnable:
                case (int)AIParam.AIParam_AlarmInhibitEnable:
                case (int)AIParam.AIParam_ExternalInhibitEnable:
                case (int)AIParam.AIParam_ExternalResetEnable:
                case (int)AIParam.AIParam_TimerEnable:
                    bool enabled = System.Convert.ToBoolean(value);
                    if (!enabled)
                    {
                        objValue = BooleanResponseCodes.Disabled;
                    }
                    else if (enabled)
                    {
                        objValue = BooleanResponseCodes.Enabled;
                    }
                    break;
                // Only bytes 0 and 1 are mapped, 0 to Falling and 1 to Rising. Any other byte
                // keeps the string.Empty start value.
                case (int)AIParam.AIParam_HighAlarmDirection:
                case (int)AIParam.AIParam_LowAlarmDirection:
                case (int)AIParam.AIParam_MajorWindowDirection:
                case (int)AIParam.AIParam_MinorWindowDirection:
                    byte direction = System.Convert.ToByte(value);
                    if (direction == 0)
                    {
                        objValue = BooleanResponseCodes.Falling;
                    }
                    else if (direction == 1)
                    {
                        objValue = BooleanResponseCodes.Rising;
                    }
                    break;
                // Auto-reset IDs share the latching codes: false gives NonLatching and true gives
                // Latching.
                case (int)AIParam.AIParam_HighAlarmLatching:
                case (int)AIParam.AIParam_LowAlarmLatching:
                case (int)AIParam.AIParam_FaultAutoReset:
                case (int)AIParam.AIParam_WarningAutoReset:
                case (int)AIParam.AIParam_LowDeviationLatching:
                case (int)AIParam.AIParam_HighDeviationLatching:
                case (int)AIParam.AIParam_HighAlarmAutoReset:
                case (int)AIParam.AIParam_LowAlarmAutoReset:
                case (int)AIParam.AIParam_LowDeviationAutoReset:
                case (int)AIParam.AIParam_HighDeviationAutoReset:
                    bool isLatching = System.Convert.ToBoolean(value);
                    if (!isLatching)
                    {
                        objValue = BooleanResponseCodes.NonLatching;
                    }
                    else if (isLatching)
                    {
                        objValue = BooleanResponseCodes.Latching;
                    }
                    break;

                // IDs outside the common table go to the MA402 or MV401 table by channel type.
                // Another type would keep string.Empty, but the wrapper only sends AIMmA and
                // AIMmV.
                default:
                    switch (type)
                    {
                        case ChannelTypes.AIMmA:
                            objValue = convertAIMmAParameterValue(iParameterID, value);
                            break;
                        case ChannelTypes.AIMmV:
                            objValue = convertAIMmVParameterValue(iParameterID, value);
                            break;
                    }
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the aim MV parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertAIMmVParameterValue(int iParameterID, object value)
        {
            // The three listed MV401 IDs become ToString text, and
            // convertAIMmVReceviedParameterValue returns that text as it is. Every other ID keeps
            // its plain value.
            object objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)MV401Param.MV401_AIParam_DeviceInput_Type:
                case (int)MV401Param.MV401_AIParam_Input_Mode:
                case (int)MV401Param.MV401_AIParam_SMInputRange:
                    objValue = value.ToString();
                    break;
                default:
                    objValue = value;
                    break;
            }

            return objValue;
        }
        /// <summary>
        /// Converts the aim MA parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertAIMmAParameterValue(int iParameterID, object value)
        {
            // Maps plain MA402 values to coded ones. Enable flags become Enabled or Disabled,
            // measured values become double, auto-reset bytes become Warning or Trip, and latching
            // flags become Latching or NonLatching. Supervision, input range and message options
            // become text, and other IDs pass through.
            object objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)MA402Param.MA402_AIParam_FaultEnable:
                case (int)MA402Param.MA402_AIParam_HighAlarmEnable:
                case (int)MA402Param.MA402_AIParam_LowAlarmEnable:
                case (int)MA402Param.MA402_AIParam_WarningEnable:
                case (int)MA402Param.MA402_AIParam_HighDeviationEnable:
                case (int)MA402Param.MA402_AIParam_LowDeviationEnable:

                    bool enabled = System.Convert.ToBoolean(value);
                    if (!enabled)
                    {
                        objValue = BooleanResponseCodes.Disabled;
                    }
                    else if (enabled)
                    {
                        objValue = BooleanResponseCodes.Enabled;
                    }
                    break;


                case (int)MA402Param.MA402_AIParam_FaultThresholdValue:
                case (int)MA402Param.MA402_AIParam_FaultDelay:
                case (int)MA402Param.MA402_AIParam_HighAlarmSetpoint:
                case (int)MA402Param.MA402_AIParam_HighAlarmDelay:
                case (int)MA402Param.MA402_AIParam_LowAlarmSetpoint:
                case (int)MA402Param.MA402_AIParam_LowAlarmDelay:
                case (int)MA402Param.MA402_AIParam_WarningThresholdValue:
                case (int)MA402Param.MA402_AIParam_WarningDelay:
                case (int)MA402Param.MA402_AIParam_HighDeviationThresholdValue:
                case (int)MA402Param.MA402_AIParam_HighDeviationDelay:
                case (int)MA402Param.MA402_AIParam_LowDeviationThresholdValue:
                case (int)MA402Param.MA402_AIParam_LowDeviationDelay:
                    objValue = System.Convert.ToDouble(value);
                    break;
                case (int)MA402Param.MA402_AIParam_HighAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_LowAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_WarningAutoReset:
                case (int)MA402Param.MA402_AIParam_HighDeviationAutoReset:
                case (int)MA402Param.MA402_AIParam_LowDeviationAutoReset:

                    // Byte 1 gives Warning and 0 gives Trip. Other bytes keep the NA set just
                    // before, which convertAIMmAReceviedParameterValue later turns back into 0.
                    byte autoResetType = System.Convert.ToByte(value);
                    objValue = BooleanResponseCodes.NA;
                    if (autoResetType == 1)
                    {
                        objValue = BooleanResponseCodes.Warning;
                    }
                    else if (autoResetType == 0)
                    {
                        objValue = BooleanResponseCodes.Trip;
                    }

                    break;

                case (int)MA402Param.MA402_AIParam_HighAlarmLatching:
                case (int)MA402Param.MA402_AIParam_LowAlarmLatching:
                case (int)MA402Param.MA402_AIParam_WarningLatching:
                case (int)MA402Param.MA402_AIParam_HighDeviationLatching:
                case (int)MA402Param.MA402_AIParam_LowDeviationLatching:
                    bool isLatching = System.Convert.ToBoolean(value);
                    if (!isLatching)
                    {
                        objValue = BooleanResponseCodes.NonLatching;
                    }
                    else if (isLatching)
                    {
                        objValue = BooleanResponseCodes.Latching;
                    }

                    break;
                // These IDs become text, and their reverse path returns the text unchanged rather
                // than the number.
                case (int)MA402Param.MA402_AIParam_ChannelSupervision:
                case (int)MA402Param.MA402_AIParam_MA_InputRange:
                case (int)MA402Param.MA402_AIParam_HighAlarmMessageOption:
                case (int)MA402Param.MA402_AIParam_LowAlarmMessageOption:
                case (int)MA402Param.MA402_AIParam_WarningMessageOption:
                case (int)MA402Param.MA402_AIParam_HighDeviationMessageOption:
                case (int)MA402Param.MA402_AIParam_LowDeviationMessageOption:
                    objValue = value.ToString();
                    break;

                default:
                    objValue = value;
                    break;
            }
            return objValue;
        }


        /// <summary>
        /// Converts the DIM parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertDIMParameterValue(int iParameterID, object value)
        {
            // Maps plain DIM values to coded ones. The NA start value survives only for a
            // supervision byte above 2; every other branch assigns a value.
            object objValue = BooleanResponseCodes.NA;
            switch (iParameterID)
            {
                case (int)DIParam.DIParam_Latching_Enable:
                    bool isLatching = System.Convert.ToBoolean(value);
                    if (!isLatching)
                    {
                        objValue = BooleanResponseCodes.NonLatching;
                    }
                    else if (isLatching)
                    {
                        objValue = BooleanResponseCodes.Latching;
                    }
                    break;
                case (int)DIParam.DIParam_Operating_State:
                    bool normallyOpen = System.Convert.ToBoolean(value);
                    if (normallyOpen)
                    {
                        objValue = BooleanResponseCodes.NormallyOpen;
                    }
                    else if (!normallyOpen)
                    {
                        objValue = BooleanResponseCodes.NormallyClosed;
                    }
                    break;

                case (int)DIParam.DIParam_Supervision_Type:
                    // Supervision bytes 0, 1 and 2 map to the three OPSC codes in that order, and
                    // a value above 255 throws OverflowException.
                    byte supervisionType = System.Convert.ToByte(value);
                    if (supervisionType == 0)
                    {
                        objValue = BooleanResponseCodes.OPSCUnSupervised;
                    }
                    else if (supervisionType == 1)
                    {
                        objValue = BooleanResponseCodes.OPSCSupervised;
                    }
                    else if (supervisionType == 2)
                    {
                        objValue = BooleanResponseCodes.OPSCSCSupervised;
                    }
                    break;

                // The channel bit mask stays a uint[]. The cast checks only the type and throws
                // InvalidCastException for anything else, such as a List<byte>.
                case (int)DIParam.DIM_AlarmChannels_ConfiguredList:
                case (int)DIParam.DIM_InhibitChannels_ConfiguredList:
                case (int)DIParam.DIM_ResetChannels_ConfiguredList:
                    objValue = (uint[])value;
                    break;

                case (int)DIParam.DIM_DelayTimer_Enable:
                case (int)DIParam.DIM_HoldTimer_Enable:
                case (int)DIParam.DIM_ThresholdTimer_Enable:
                    bool enabled = System.Convert.ToBoolean(value);
                    if (!enabled)
                    {
                        objValue = BooleanResponseCodes.Disabled;
                    }
                    else if (enabled)
                    {
                        objValue = BooleanResponseCodes.Enabled;
                    }
                    break;

                // The fault event type becomes a plain int, which
                // convertDIMReceviedParameterValueToString then unboxes as a PsuEventType.
                case (int)DIParam.DIM_Fault_Latching_Enable:
                    objValue = System.Convert.ToInt32(value);
                    break;

                default:
                    objValue = value;
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the ROMP arameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertROMParameterValue(int iParameterID, object value)
        {
            // Maps plain COB values to coded ones. Every flag is unboxed as bool, so a byte 1 or
            // the text "True" throws InvalidCastException and the wrapper returns string.Empty.
            // IDs not listed return NA instead of their value.
            object objValue = BooleanResponseCodes.NA;
            switch (iParameterID)
            {
                case (int)ROParam.ROM_Latching_Enable:
                    bool isLatching = (bool)value;
                    if (isLatching)
                    {
                        objValue = BooleanResponseCodes.Latching;
                    }
                    else
                    {
                        objValue = BooleanResponseCodes.NonLatching;
                    }
                    break;
                case (int)ROParam.ROM_DelayTimer_Enabled:
                    bool delayTimerEnabled = (bool)value;
                    if (!delayTimerEnabled)
                    {
                        objValue = BooleanResponseCodes.Disabled;
                    }
                    else
                    {
                        objValue = BooleanResponseCodes.Enabled;
                    }
                    break;
                case (int)ROParam.ROM_Timer_Enabled:
                    bool timerEnabled = (bool)value;
                    if (timerEnabled)
                    {
                        objValue = BooleanResponseCodes.Enabled;
                    }
                    else
                    {
                        objValue = BooleanResponseCodes.Disabled;
                    }
                    break;
                case (int)ROParam.ROM_Operating_Action:
                    bool pulse = (bool)value;
                    if (pulse)
                    {
                        objValue = BooleanResponseCodes.Pulse;
                    }
                    else
                    {
                        objValue = BooleanResponseCodes.Steady;
                    }
                    break;
                case (int)ROParam.ROM_HoldTimer_Enabled:
                    bool holdTimerEnabled = (bool)value;
                    if (!holdTimerEnabled)
                    {
                        objValue = BooleanResponseCodes.Disabled;
                    }
                    else
                    {
                        objValue = BooleanResponseCodes.Enabled;
                    }
                    break;
                // convertROMReceviedParameterValue reverses this by treating Normal as true, while
                // the channel-list text tests for Master, the code made from false.
                case (int)ROParam.ROM_CNE_Type:
                    bool cneType = (bool)value;
                    if (cneType)
                    {
                        objValue = BooleanResponseCodes.Normal;
                    }
                    else
                    {
                        objValue = BooleanResponseCodes.Master;
                    }
                    break;
                // Raw false gives Energized. convertROMReceviedParameterValue returns false only
                // for Energized, so the pair round-trips.
                case (int)ROParam.ROM_Fail_Enable:
                    bool failEnable = (bool)value;
                    if (!failEnable)
                    {
                        objValue = BooleanResponseCodes.Energized;
                    }
                    else
                    {
                        objValue = BooleanResponseCodes.DeEnergized;
                    }
                    break;

                case (int)ROParam.ROM_NE_DelayTimer:
                case (int)ROParam.ROM_NE_HoldTimer:
                    // The plain timer is a list of at least two bytes, minute then second, and
                    // fewer bytes throw ArgumentOutOfRangeException. For example [2, 5] gives
                    // Minute 2 and Second 5, and any extra bytes are ignored.
                    List<byte> NEtimeValue = (List<byte>)value;
                    DelayHoldTime time = new DelayHoldTime()
                    {
                        Minute = System.Convert.ToInt32(NEtimeValue[0]),
                        Second = System.Convert.ToInt32(NEtimeValue[1])
                    };
                    objValue = time;
                    break;
                case (int)ROParam.ROM_SchemeVotingChannel_Invalid:
                case (int)ROParam.ROM_VotedFaultInptuChannelList_Invalid:
                case (int)ROParam.ROM_VotedFaultInptuChannelList_Deenergised:
                case (int)ROParam.ROM_VotedFaultInptuChannelList_Energised:
                case (int)ROParam.ROM_SchemeInputChannelList:
                case (int)ROParam.ROM_TimerChannelList:
                    // As with the DIM channel lists, the uint[] is passed on unchanged.
                    objValue = (uint[])value;
                    break;
                default:
                    objValue = BooleanResponseCodes.NA;
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the type of the recevied parameter value.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static object convertReceviedParameter(ChannelTypes type, int iParameterID, object value)
        {
            // Turns a coded value back into its plain form by channel type. Unknown channel types
            // and logged failures return string.Empty.
            object objValue = string.Empty;
            try
            {
                switch (type)
                {
                    case ChannelTypes.AIMmA:
                    case ChannelTypes.AIMmV:
                        objValue = convertAIReceviedParameterValue(type, iParameterID, value);
                        break;
                    case ChannelTypes.DIM:
                        objValue = convertDIMReceviedParameterValue(iParameterID, value);
                        break;
                    case ChannelTypes.COB:
                        objValue = convertROMReceviedParameterValue(iParameterID, value);
                        break;
                    case ChannelTypes.LPSU:
                        objValue = convertLocalPSUReceviedParameterValue(iParameterID, value);
                        break;
                }
            }
            catch (System.Exception ex)
            {
                LinkTraceLog.WriteLine(ex.InnerException + ex.Message + ex.StackTrace);
            }
            return objValue;
        }


        /// <summary>
        /// Converts the AI received parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertAIReceviedParameterValue(ChannelTypes type, int iParameterID, object value)
        {
            // Reverses convertAIParameterValue for the common AI IDs. Coded flags become bool or
            // 0/1, and every other listed ID passes through as it is.
            object objValue;
            switch (iParameterID)
            {
                // Both pass-through groups keep the coded value's type. A delay stays the string
                // made by convertAIParameterValue, a measured value stays double, and a ShiftTime
                // stays an object.
                case (int)AIParam.AIParam_HighAlarmDelay:
                case (int)AIParam.AIParam_LowAlarmDelay:
                case (int)AIParam.AIParam_Range:
                case (int)AIParam.AIParam_FaultWindowDelay:
                case (int)AIParam.AIParam_ShiftTime_Limit1:
                case (int)AIParam.AIParam_WarningWindowDelay:
                case (int)AIParam.AIParam_LowDeviationDelay:
                case (int)AIParam.AIParam_HighDeviationDelay:
                case (int)AIParam.AIParam_TimerLength:
                case (int)AIParam.AIParam_WarningWindowDifference:
                case (int)AIParam.AIParam_LastResetTheMin:
                case (int)AIParam.AIParam_LastResetTheMax:
                    objValue = value;
                    break;
                case (int)AIParam.AIParam_HighAlarmSetpoint:
                case (int)AIParam.AIParam_LowAlarmSetpoint:
                case (int)AIParam.AIParam_MessageLanguage1:
                case (int)AIParam.AIParam_MessageLanguage2:
                case (int)AIParam.AIParam_HighAlarmMessageOption:
                case (int)AIParam.AIParam_LowAlarmMessageOption:
                case (int)AIParam.AIParam_FaultMessageOption:
                case (int)AIParam.AIParam_WarningMessageOption:
                case (int)AIParam.AIParam_CalibrationFactor:
                case (int)AIParam.AIParam_LowDeviationThresholdValue:
                case (int)AIParam.AIParam_HighDeviationThresholdValue:
                case (int)AIParam.AIParam_ShiftTime:
                case (int)AIParam.AIParam_Correction:
                case (int)AIParam.AIParam_FaultWindowDifference:
                case (int)AIParam.AIParam_CurrentTheArea:
                case (int)AIParam.AIParam_CurrentTheMin:
                case (int)AIParam.AIParam_CurrentTheMax:
                case (int)AIParam.AIParam_LastResetTheArea:
                    objValue = value;
                    break;

                // Any code other than Disabled, NA included, gives true.
                case (int)AIParam.AIParam_HighAlarmEnable:
                case (int)AIParam.AIParam_LowAlarmEnable:
                case (int)AIParam.AIParam_FaultWindowEnable:
                case (int)AIParam.AIParam_WarningWindowEnable:
                case (int)AIParam.AIParam_LowDeviationEnable:
                case (int)AIParam.AIParam_HighDeviationEnable:
                case (int)AIParam.AIParam_AlarmInhibitEnable:
                case (int)AIParam.AIParam_ExternalInhibitEnable:
                case (int)AIParam.AIParam_ExternalResetEnable:
                case (int)AIParam.AIParam_TimerEnable:
                    BooleanResponseCodes Enabled = (BooleanResponseCodes)value;
                    if (Enabled == BooleanResponseCodes.Disabled)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;
                case (int)AIParam.AIParam_HighAlarmDirection:
                case (int)AIParam.AIParam_LowAlarmDirection:
                case (int)AIParam.AIParam_MajorWindowDirection:
                case (int)AIParam.AIParam_MinorWindowDirection:
                    // Falling gives 0 and every other code gives 1, so Rising and NA both become
                    // 1. The result is a boxed int, not a byte.
                    BooleanResponseCodes rising = (BooleanResponseCodes)value;
                    if (rising == BooleanResponseCodes.Falling)
                    {
                        objValue = 0;
                    }
                    else
                    {
                        objValue = 1;
                    }
                    break;
                case (int)AIParam.AIParam_HighAlarmLatching:
                case (int)AIParam.AIParam_LowAlarmLatching:
                case (int)AIParam.AIParam_FaultAutoReset:
                case (int)AIParam.AIParam_WarningAutoReset:
                case (int)AIParam.AIParam_LowDeviationLatching:
                case (int)AIParam.AIParam_HighDeviationLatching:
                case (int)AIParam.AIParam_HighAlarmAutoReset:
                case (int)AIParam.AIParam_LowAlarmAutoReset:
                case (int)AIParam.AIParam_LowDeviationAutoReset:
                case (int)AIParam.AIParam_HighDeviationAutoReset:
                    // Auto-reset IDs use the latching codes here too, and only NonLatching gives
                    // false.
                    BooleanResponseCodes isLatching = (BooleanResponseCodes)value;
                    if (isLatching == BooleanResponseCodes.NonLatching)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;

                default:
                    // Unlike the string path, another channel type here keeps the value as it is
                    // instead of string.Empty.
                    switch (type)
                    {
                        case ChannelTypes.AIMmA:
                            objValue = convertAIMmAReceviedParameterValue(iParameterID, value);
                            break;
                        case ChannelTypes.AIMmV:
                            objValue = convertAIMmVReceviedParameterValue(iParameterID, value);
                            break;
                        default:
                            objValue = value;
                            break;
                    }
                    break;
            }
            return objValue;
        }


        /// <summary>
        /// Converts the aim MV received parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertAIMmVReceviedParameterValue(int iParameterID, object value)
        {
            // Returns the value unchanged for every MV401 ID. The listed IDs hold the text that
            // convertAIMmVParameterValue made.
            object objValue;
            switch (iParameterID)
            {
                case (int)MV401Param.MV401_AIParam_DeviceInput_Type:
                case (int)MV401Param.MV401_AIParam_Input_Mode:
                case (int)MV401Param.MV401_AIParam_SMInputRange:
                    objValue = value;
                    break;
                default:
                    objValue = value;
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the aim MA received parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertAIMmAReceviedParameterValue(int iParameterID, object value)
        {
            // Reverses convertAIMmAParameterValue: flags go back to bool, auto-reset codes go back
            // to 0 or 1, and all other IDs pass through.
            object objValue;
            switch (iParameterID)
            {
                case (int)MA402Param.MA402_AIParam_FaultEnable:
                case (int)MA402Param.MA402_AIParam_HighAlarmEnable:
                case (int)MA402Param.MA402_AIParam_LowAlarmEnable:
                case (int)MA402Param.MA402_AIParam_WarningEnable:
                case (int)MA402Param.MA402_AIParam_HighDeviationEnable:
                case (int)MA402Param.MA402_AIParam_LowDeviationEnable:

                    // Any code other than Disabled gives true, so NA reads as enabled.
                    BooleanResponseCodes Enabled = (BooleanResponseCodes)value;
                    if (Enabled == BooleanResponseCodes.Disabled)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;


                case (int)MA402Param.MA402_AIParam_FaultThresholdValue:
                case (int)MA402Param.MA402_AIParam_FaultDelay:
                case (int)MA402Param.MA402_AIParam_HighAlarmSetpoint:
                case (int)MA402Param.MA402_AIParam_HighAlarmDelay:
                case (int)MA402Param.MA402_AIParam_LowAlarmSetpoint:
                case (int)MA402Param.MA402_AIParam_LowAlarmDelay:
                case (int)MA402Param.MA402_AIParam_WarningThresholdValue:
                case (int)MA402Param.MA402_AIParam_WarningDelay:
                case (int)MA402Param.MA402_AIParam_HighDeviationThresholdValue:
                case (int)MA402Param.MA402_AIParam_HighDeviationDelay:
                case (int)MA402Param.MA402_AIParam_LowDeviationThresholdValue:
                case (int)MA402Param.MA402_AIParam_LowDeviationDelay:
                    objValue = value;
                    break;
                case (int)MA402Param.MA402_AIParam_HighAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_LowAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_WarningAutoReset:
                case (int)MA402Param.MA402_AIParam_HighDeviationAutoReset:
                case (int)MA402Param.MA402_AIParam_LowDeviationAutoReset:

                    // Warning gives 1 and every other code, Trip and NA alike, gives 0. A raw byte
                    // 2 that became NA therefore returns as 0.
                    BooleanResponseCodes type = (BooleanResponseCodes)value;
                    if (type == BooleanResponseCodes.Warning)
                    {
                        objValue = 1;
                    }
                    else
                    {
                        objValue = 0;
                    }
                    break;
                case (int)MA402Param.MA402_AIParam_HighAlarmLatching:
                case (int)MA402Param.MA402_AIParam_LowAlarmLatching:
                case (int)MA402Param.MA402_AIParam_WarningLatching:
                case (int)MA402Param.MA402_AIParam_HighDeviationLatching:
                case (int)MA402Param.MA402_AIParam_LowDeviationLatching:
                    // Only NonLatching gives false; Latching and any other code give true.
                    BooleanResponseCodes isLatching = (BooleanResponseCodes)value;
                    if (isLatching == BooleanResponseCodes.NonLatching)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;
                // The listed text IDs share the default branch and are returned as the text
                // convertAIMmAParameterValue made.
                case (int)MA402Param.MA402_AIParam_ChannelSupervision:
                case (int)MA402Param.MA402_AIParam_MA_InputRange:
                case (int)MA402Param.MA402_AIParam_HighAlarmMessageOption:
                case (int)MA402Param.MA402_AIParam_LowAlarmMessageOption:
                case (int)MA402Param.MA402_AIParam_WarningMessageOption:
                case (int)MA402Param.MA402_AIParam_HighDeviationMessageOption:
                case (int)MA402Param.MA402_AIParam_LowDeviationMessageOption:
                default:
                    objValue = value;
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the DIM received parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertDIMReceviedParameterValue(int iParameterID, object value)
        {
            // Reverses convertDIMParameterValue. Each coded flag tests for one code and treats
            // every other code, NA included, as the opposite value.
            object objValue;
            switch (iParameterID)
            {
                case (int)DIParam.DIParam_Latching_Enable:
                    BooleanResponseCodes valLatchingEnable = (BooleanResponseCodes)value;
                    if (valLatchingEnable == BooleanResponseCodes.NonLatching)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;

                case (int)DIParam.DIParam_Operating_State:
                    BooleanResponseCodes operatingState = (BooleanResponseCodes)value;
                    // Only NormallyOpen gives true, so NormallyClosed and NA both give false.
                    if (operatingState == BooleanResponseCodes.NormallyOpen)
                    {
                        objValue = true;
                    }
                    else
                    {
                        objValue = false;
                    }
                    break;

                case (int)DIParam.DIParam_Supervision_Type:
                    // OPSCUnSupervised gives 0 and OPSCSupervised gives 1. Anything else,
                    // including NA, gives 2.
                    BooleanResponseCodes supervisionType = (BooleanResponseCodes)value;
                    if (supervisionType == BooleanResponseCodes.OPSCUnSupervised)
                    {
                        objValue = 0;
                    }
                    else if (supervisionType == BooleanResponseCodes.OPSCSupervised)
                    {
                        objValue = 1;
                    }
                    else
                    {
                        objValue = 2;
                    }
                    break;


                case (int)DIParam.DIM_AlarmChannels_ConfiguredList:
                case (int)DIParam.DIM_InhibitChannels_ConfiguredList:
                case (int)DIParam.DIM_ResetChannels_ConfiguredList:
                    // The uint[] mask is handed back as the same array, so bit layout and length
                    // are kept.
                    objValue = (uint[])value;
                    break;

                case (int)DIParam.DIM_DelayTimer_Enable:
                case (int)DIParam.DIM_HoldTimer_Enable:
                case (int)DIParam.DIM_ThresholdTimer_Enable:
                    BooleanResponseCodes Enabled = (BooleanResponseCodes)value;
                    if (Enabled == BooleanResponseCodes.Disabled)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;
                case (int)DIParam.DIM_Fault_Latching_Enable:
                    // The event type is unboxed as PsuEventType and numbered Alarm 0, Fault 1,
                    // Warning 2, and 3 for any other. This is the numbering the raw text path uses
                    // for its four texts.
                    PsuEventType faultType = (PsuEventType)value;
                    if (faultType == PsuEventType.Alarm)
                    {
                        objValue = 0;
                    }
                    else if (faultType == PsuEventType.Fault)
                    {
                        objValue = 1;
                    }
                    else if (faultType == PsuEventType.Warning)
                    {
                        objValue = 2;
                    }
                    else
                    {
                        objValue = 3;
                    }
                    break;

                default:
                    objValue = value;
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the local PSU received parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertLocalPSUReceviedParameterValue(int iParameterID, object value)
        {
            // Reverses convertPsuParameterValue for operating state and latching. Fault and
            // supervision types were never coded and pass through.
            object objValue;
            switch (iParameterID)
            {
                case (int)INLocal_Param.LocalPSUParam_OperatingState:
                    BooleanResponseCodes operatingState = (BooleanResponseCodes)value;
                    if (operatingState == BooleanResponseCodes.NormallyOpen)
                    {
                        objValue = true;
                    }
                    else
                    {
                        objValue = false;
                    }
                    break;
                case (int)INLocal_Param.LocalPSUParam_LatchingEnable:
                    // Only Latching gives true here, whereas the DIM and AI reverse paths test for
                    // NonLatching. The two agree for both latching codes, but NA gives false here
                    // and true there.
                    BooleanResponseCodes valLatchingEnable = (BooleanResponseCodes)value;
                    if (valLatchingEnable == BooleanResponseCodes.Latching)
                    {
                        objValue = true;
                    }
                    else
                    {
                        objValue = false;
                    }
                    break;
                default:
                    objValue = value;
                    break;
            }
            return objValue;
        }


        /// <summary>
        /// Converts the ROM received parameter value.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static object convertROMReceviedParameterValue(int iParameterID, object value)
        {
            // Reverses convertROMParameterValue. A parameter that went through
            // convertROMParameterValue unlisted arrives here as NA and leaves as NA.
            object objValue;
            switch (iParameterID)
            {
                case (int)ROParam.ROM_Operating_Action:
                case (int)ROParam.ROM_CNE_Type:
                    BooleanResponseCodes responseCode = (BooleanResponseCodes)value;
                    // Pulse and Normal are the codes that convertROMParameterValue makes of true.
                    if (responseCode == BooleanResponseCodes.Pulse || responseCode == BooleanResponseCodes.Normal)
                    {
                        objValue = true;
                    }
                    else
                    {
                        objValue = false;
                    }
                    break;
                case (int)ROParam.ROM_DelayTimer_Enabled:
                case (int)ROParam.ROM_HoldTimer_Enabled:
                case (int)ROParam.ROM_Timer_Enabled:
                    // Any code other than Disabled gives true, so NA reads as enabled.
                    BooleanResponseCodes ActiveState = (BooleanResponseCodes)value;
                    if (ActiveState == BooleanResponseCodes.Disabled)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;
                case (int)ROParam.ROM_Latching_Enable:
                    BooleanResponseCodes LatchingEnable = (BooleanResponseCodes)value;
                    // Only NonLatching gives false, the code convertROMParameterValue makes from
                    // raw false.
                    if (LatchingEnable == BooleanResponseCodes.NonLatching)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;
                case (int)ROParam.ROM_Fail_Enable:
                    BooleanResponseCodes FailEnable = (BooleanResponseCodes)value;
                    if (FailEnable == BooleanResponseCodes.Energized)
                    {
                        objValue = false;
                    }
                    else
                    {
                        objValue = true;
                    }
                    break;

                case (int)ROParam.ROM_NE_DelayTimer:
                case (int)ROParam.ROM_NE_HoldTimer:
                    // Rebuilds the two-byte minute/second list. The (byte) casts wrap in the
                    // default unchecked context, so Minute 300 is stored as 44 and a Second of -1
                    // as 255.
                    List<byte> ROMDelayNETimeChannelValue = new List<byte>(2);
                    DelayHoldTime receviedTime = (DelayHoldTime)value;
                    ROMDelayNETimeChannelValue.Add((byte)(receviedTime.Minute));
                    ROMDelayNETimeChannelValue.Add((byte)(receviedTime.Second));
                    objValue = ROMDelayNETimeChannelValue;
                    break;
                default:
                    objValue = value;
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the parameter value to string.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="data">The data.</param>
        /// <param name="parameterList">The parameter list.</param>
        /// <returns></returns>
        public static string convertParameterValueToString(ChannelTypes type, ParameterIdValue data, ParameterList parameterList)
        {
            // Prints a plain value as display text by channel type. COB again gets the whole
            // ParameterIdValue and the list for its channel-list text. Unknown channel types use
            // ToString, and any failure returns string.Empty after logging.
            int iParameterId = data.ParameterId;
            object value = data.Value;
            string strValue = string.Empty;
            try
            {
                switch (type)
                {
                    case ChannelTypes.AIMmA:
                    case ChannelTypes.AIMmV:
                        strValue = convertAIParameterValueToString(type, iParameterId, value);
                        break;
                    case ChannelTypes.DIM:
                        strValue = convertDIMParameterValueToString(iParameterId, value);
                        break;
                    case ChannelTypes.COB:
                        strValue = convertROMParameterValueToString(data, parameterList);
                        break;
                    case ChannelTypes.LPSU:
                        strValue = convertLocalPSUParameterValueToString(iParameterId, value);
                        break;
                    default:
                        strValue = value.ToString();
                        break;
                }
            }
            catch (System.Exception ex)
            {
                LinkTraceLog.WriteLine(ex.InnerException + ex.Message + ex.StackTrace);
            }
            return strValue;
        }

        /// <summary>
        /// Converts the local PSU parameter value to string.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertLocalPSUParameterValueToString(int iParameterID, object value)
        {
            // Prints plain LPSU values. Flags go through Convert.ToBoolean here, whereas
            // convertPsuParameterValue unboxes them as bool. A byte 1 therefore prints as
            // NORMALLY_OPEN here but throws InvalidCastException there.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)INLocal_Param.LocalPSUParam_OperatingState:
                    bool normallyOpen = System.Convert.ToBoolean(value);
                    if (normallyOpen)
                    {
                        objValue = StringResourseUtility.GetStringResource("NORMALLY_OPEN");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("NORMALLY_CLOSED");
                    }
                    break;

                // Fault and supervision types are numeric in both forms, so this part gives the
                // same text as convertLocalPSUReceviedParameterValueToString for the same byte.
                case (int)INLocal_Param.LocalPSUParam_FaultType:
                    byte localPSUFaultType = System.Convert.ToByte(value);
                    if (localPSUFaultType == 0)
                    {
                        objValue = StringResourseUtility.GetStringResource("ALARM");
                    }
                    else if (localPSUFaultType == 1)
                    {
                        objValue = StringResourseUtility.GetStringResource("FAULT");
                    }
                    else if (localPSUFaultType == 2)
                    {
                        objValue = StringResourseUtility.GetStringResource("WARNING");
                    }
                    else if (localPSUFaultType == 3)
                    {
                        objValue = StringResourseUtility.GetStringResource("REMOTE_INTERACTION");
                    }
                    break;

                case (int)INLocal_Param.LocalPSUParam_LatchingEnable:
                    bool isLatching = System.Convert.ToBoolean(value);
                    if (!isLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }
                    break;

                case (int)INLocal_Param.LocalPSUParam_SupervisionType:
                    byte supervisionType = System.Convert.ToByte(value);
                    // A supervision byte that matches none of the four LocalPSUSupervisionType
                    // members leaves string.Empty.
                    switch (supervisionType)
                    {
                        case (int)LocalPSUSupervisionType.UnSupervised:
                            objValue = StringResourseUtility.GetStringResource("NORMAL_PSU");
                            break;
                        case (int)LocalPSUSupervisionType.SupervisedOC:
                            objValue = StringResourseUtility.GetStringResource("ACK_GLOBAL");
                            break;
                        case (int)LocalPSUSupervisionType.SupervisedSCOC:
                            objValue = StringResourseUtility.GetStringResource("RESET_GLOBAL");
                            break;
                        case (int)LocalPSUSupervisionType.SupervisedSCOCNormalState:
                            objValue = StringResourseUtility.GetStringResource("INHIBIT_GLOBAL");
                            break;
                    }
                    break;

                default:
                    objValue = value.ToString();
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the AI parameter value to string.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertAIParameterValueToString(ChannelTypes type, int iParameterID, object value)
        {
            // Prints plain AI values. Flags use Convert.ToBoolean or byte tests, ShiftTime prints
            // as HH:MM, and other IDs go to the per-type table.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                // FaultWindowEnable is tested as a byte, so only 0 and 1 produce text and 2 or
                // more leaves string.Empty. A bool also works, since Convert.ToByte(true) is 1.
                case (int)AIParam.AIParam_FaultWindowEnable:
                    byte faultWindowEnable = System.Convert.ToByte(value);
                    if (faultWindowEnable == 0)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    else if (faultWindowEnable == 1)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }
                    break;

                case (int)AIParam.AIParam_HighAlarmEnable:
                case (int)AIParam.AIParam_LowAlarmEnable:
                case (int)AIParam.AIParam_WarningWindowEnable:
                case (int)AIParam.AIParam_LowDeviationEnable:
                case (int)AIParam.AIParam_HighDeviationEnable:
                case (int)AIParam.AIParam_AlarmInhibitEnable:
                case (int)AIParam.AIParam_ExternalInhibitEnable:
                case (int)AIParam.AIParam_ExternalResetEnable:
                case (int)AIParam.AIParam_TimerEnable:
                    // Any non-zero number or true gives the enabled text, and the text "1" throws
                    // FormatException.
                    bool enabled = System.Convert.ToBoolean(value);
                    if (!enabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }
                    break;

                case (int)AIParam.AIParam_HighAlarmDirection:
                case (int)AIParam.AIParam_LowAlarmDirection:
                case (int)AIParam.AIParam_MajorWindowDirection:
                case (int)AIParam.AIParam_MinorWindowDirection:
                    // Raw 0 gives the RISING text and 1 gives FALLING, and other bytes leave
                    // string.Empty. The coded path shows the same text for the same raw byte.
                    byte direction = System.Convert.ToByte(value);
                    if (direction == 0)
                    {
                        objValue = StringResourseUtility.GetStringResource("RISING");
                    }
                    else if (direction == 1)
                    {
                        objValue = StringResourseUtility.GetStringResource("FALLING");
                    }
                    break;

                case (int)AIParam.AIParam_HighAlarmLatching:
                case (int)AIParam.AIParam_LowAlarmLatching:
                case (int)AIParam.AIParam_FaultAutoReset:
                case (int)AIParam.AIParam_WarningAutoReset:
                case (int)AIParam.AIParam_LowDeviationLatching:
                case (int)AIParam.AIParam_HighDeviationLatching:
                case (int)AIParam.AIParam_HighAlarmAutoReset:
                case (int)AIParam.AIParam_LowAlarmAutoReset:
                case (int)AIParam.AIParam_LowDeviationAutoReset:
                case (int)AIParam.AIParam_HighDeviationAutoReset:
                    // Auto-reset IDs share the latching texts, as in the coded path.
                    bool isLatching = System.Convert.ToBoolean(value);
                    if (!isLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }
                    break;

                case (int)AIParam.AIParam_ShiftTime:
                    // Uses the same HH:MM rule as the coded path, for a ShiftTime such as
                    // convertAimSensorCatalogueDataToValue builds. A catalogue string that was
                    // never parsed prints as it is.
                    ShiftTime time = value as ShiftTime;
                    if (time != null)
                    {
                        objValue = string.Format("{0}:{1}", time.Hour.ToString().PadLeft(2, '0'), time.Minute.ToString().PadLeft(2, '0'));
                    }
                    else
                    {
                        objValue = value.ToString();
                    }
                    break;

                default:
                    // Other channel types leave string.Empty, but convertParameterValueToString
                    // only sends AIMmA and AIMmV here.
                    switch (type)
                    {
                        case ChannelTypes.AIMmA:
                            objValue = convertAIMmAParameterValueToString(iParameterID, value);
                            break;
                        case ChannelTypes.AIMmV:
                            objValue = convertAIMmVParameterValueToString(iParameterID, value);
                            break;
                    }
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the aim MA parameter value to string.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertAIMmAParameterValueToString(int iParameterID, object value)
        {
            // Prints plain MA402 values. The input type is 0 for the sink text and 1 for the
            // source text. Enable bytes give text for 0 and 1, auto-reset bytes give FAULT for 0
            // and WARNING for 1, and latching goes through Convert.ToBoolean. The byte-tested IDs
            // leave string.Empty for values above 1.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)MA402Param.MA402_AIParam_DeviceInput_Type:
                    byte inputType = System.Convert.ToByte(value);
                    if (inputType == 0)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_SINK");
                    }
                    else if (inputType == 1)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_SOURCE");
                    }
                    break;

                case (int)MA402Param.MA402_AIParam_FaultEnable:
                case (int)MA402Param.MA402_AIParam_HighAlarmEnable:
                case (int)MA402Param.MA402_AIParam_LowAlarmEnable:
                case (int)MA402Param.MA402_AIParam_WarningEnable:
                case (int)MA402Param.MA402_AIParam_HighDeviationEnable:
                case (int)MA402Param.MA402_AIParam_LowDeviationEnable:
                    byte enabled = System.Convert.ToByte(value);
                    if (enabled == 0)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    else if (enabled == 1)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }
                    break;

                case (int)MA402Param.MA402_AIParam_HighAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_LowAlarmAutoReset:
                case (int)MA402Param.MA402_AIParam_WarningAutoReset:
                case (int)MA402Param.MA402_AIParam_HighDeviationAutoReset:
                case (int)MA402Param.MA402_AIParam_LowDeviationAutoReset:
                    // Byte 0 shows FAULT and 1 shows WARNING, the texts the coded path gives for
                    // Trip and Warning.
                    byte eventType = System.Convert.ToByte(value);
                    if (eventType == 0)
                    {
                        objValue = StringResourseUtility.GetStringResource("FAULT");
                    }
                    else if (eventType == 1)
                    {
                        objValue = StringResourseUtility.GetStringResource("WARNING");
                    }
                    break;

                case (int)MA402Param.MA402_AIParam_HighAlarmLatching:
                case (int)MA402Param.MA402_AIParam_LowAlarmLatching:
                case (int)MA402Param.MA402_AIParam_WarningLatching:
                case (int)MA402Param.MA402_AIParam_HighDeviationLatching:
                case (int)MA402Param.MA402_AIParam_LowDeviationLatching:
                    bool isLatching = System.Convert.ToBoolean(value);
                    if (!isLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }
                    break;

                default:
                    objValue = value.ToString();
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the aim MV parameter value to string.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertAIMmVParameterValueToString(int iParameterID, object value)
        {
            // Prints every MV401 value with ToString, as the coded text path does, since coded
            // MV401 values are either unchanged or already ToString text.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)MV401Param.MV401_AIParam_DeviceInput_Type:
                    objValue = value.ToString();
                    break;
                default:
                    objValue = value.ToString();
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the DIM parameter value to string.
        /// </summary>
        /// <param name="iParameterID">The i parameter ID.</param>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        private static string convertDIMParameterValueToString(int iParameterID, object value)
        {
            // Prints plain DIM values. Flags accept anything Convert.ToBoolean does, supervision
            // bytes give text only for 0 to 2 and fault bytes only for 0 to 3, and channel masks
            // are expanded as in the coded path.
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)DIParam.DIParam_Latching_Enable:
                    bool isLatching = System.Convert.ToBoolean(value);
                    if (!isLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }
                    break;

                case (int)DIParam.DIParam_Operating_State:
                    bool normallyOpen = System.Convert.ToBoolean(value);
                    if (normallyOpen)
                    {
                        objValue = StringResourseUtility.GetStringResource("NORMALLY_OPEN");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("NORMALLY_CLOSED");
                    }
                    break;

                case (int)DIParam.DIParam_Supervision_Type:
                    byte supervisionType = System.Convert.ToByte(value);
                    if (supervisionType == 0)
                    {
                        objValue = StringResourseUtility.GetStringResource("UNSUPERVISED");
                    }
                    else if (supervisionType == 1)
                    {
                        objValue = StringResourseUtility.GetStringResource("SUPERVISED_OC");
                    }
                    else if (supervisionType == 2)
                    {
                        objValue = StringResourseUtility.GetStringResource("SUPERVISED_OC_SC");
                    }
                    break;

                case (int)DIParam.DIM_AlarmChannels_ConfiguredList:
                case (int)DIParam.DIM_InhibitChannels_ConfiguredList:
                case (int)DIParam.DIM_ResetChannels_ConfiguredList:
                    // For example {0x00000003} on a little-endian host becomes bytes 03 00 00 00.
                    // That sets bits 0 and 1, which gives labels "i01" and "i02" and the text
                    // "i01, i02".
                    uint[] netChannelValue = (uint[])value;
                    List<byte> lstNetChannelValue = new List<byte>();
                    foreach (uint channelValue in netChannelValue)
                    {
                        lstNetChannelValue.AddRange(System.BitConverter.GetBytes(channelValue));
                    }
                    List<string> channelList = GetChannelList(lstNetChannelValue);
                    objValue = GetButtonText(channelList, false, ChannelTypes.DIM);
                    break;

                case (int)DIParam.DIM_DelayTimer_Enable:
                case (int)DIParam.DIM_HoldTimer_Enable:
                case (int)DIParam.DIM_ThresholdTimer_Enable:
                    bool enabled = System.Convert.ToBoolean(value);
                    if (!enabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }
                    break;

                // The fault event byte numbers 0 to 3 as ALARM, FAULT, WARNING and
                // REMOTE_INTERACTION. That is the order convertDIMReceviedParameterValue uses when
                // it turns a PsuEventType back into a number.
                case (int)DIParam.DIM_Fault_Latching_Enable:
                    byte psuFaultType = System.Convert.ToByte(value);
                    if (psuFaultType == 0)
                    {
                        objValue = StringResourseUtility.GetStringResource("ALARM");
                    }
                    else if (psuFaultType == 1)
                    {
                        objValue = StringResourseUtility.GetStringResource("FAULT");
                    }
                    else if (psuFaultType == 2)
                    {
                        objValue = StringResourseUtility.GetStringResource("WARNING");
                    }
                    else if (psuFaultType == 3)
                    {
                        objValue = StringResourseUtility.GetStringResource("REMOTE_INTERACTION");
                    }
                    break;

                default:
                    objValue = value.ToString();
                    break;
            }
            return objValue;
        }

        /// <summary>
        /// Converts the ROM parameter value to string.
        /// </summary>
        /// <param name="dataValue">The parameter ID and value.</param>
        /// <param name="parameterList">The parameter list.</param>
        /// <returns></returns>
        private static string convertROMParameterValueToString(ParameterIdValue dataValue, ParameterList parameterList)
        {
            // Prints plain COB values. Each flag is unboxed as bool, so value must box a bool.
            // parameterList is read only for the channel-list IDs and must then hold ROM_CNE_Type
            // as a plain bool too.
            int iParameterID = dataValue.ParameterId;
            object value = dataValue.Value;
            string objValue = string.Empty;
            switch (iParameterID)
            {
                case (int)ROParam.ROM_Operating_Action:
                    // Raw true shows the pulse text and false shows the steady text, matching the
                    // Pulse and Steady codes made from the same bool.
                    bool pulse = (bool)value;
                    if (!pulse)
                    {
                        objValue = StringResourseUtility.GetStringResource("TXT_ACTION_ON_NEW_EVENT_STEADY");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("TXT_ACTION_ON_NEW_EVENT_PULSE");
                    }
                    break;

                case (int)ROParam.ROM_DelayTimer_Enabled:
                    bool delayTimerEnabled = (bool)value;
                    if (delayTimerEnabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    break;

                case (int)ROParam.ROM_Timer_Enabled:
                    bool timerEnabled = (bool)value;
                    if (timerEnabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    break;

                // Raw false gives the CNE_TYPE_RADIO_TEXT_NORMAL text, matching the coded path,
                // where false becomes Master.
                case (int)ROParam.ROM_CNE_Type:
                    bool cneType = (bool)value;
                    if (!cneType)
                    {
                        objValue = StringResourseUtility.GetStringResource("CNE_TYPE_RADIO_TEXT_NORMAL");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("CNE_TYPE_RADIO_TEXT_MASTER");
                    }
                    break;

                case (int)ROParam.ROM_Latching_Enable:
                    bool isLatching = (bool)value;
                    if (isLatching)
                    {
                        objValue = StringResourseUtility.GetStringResource("LATCHING");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("NON_LATCHING");
                    }
                    break;

                // Raw false shows DEENERGISED, as Energized does in the coded path.
                case (int)ROParam.ROM_Fail_Enable:
                    bool failEnable = (bool)value;
                    if (!failEnable)
                    {
                        objValue = StringResourseUtility.GetStringResource("DEENERGISED");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("ENERGISED");
                    }
                    break;

                case (int)ROParam.ROM_HoldTimer_Enabled:
                    bool holdTimerEnabled = (bool)value;
                    if (holdTimerEnabled)
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_ENABLED");
                    }
                    else
                    {
                        objValue = StringResourseUtility.GetStringResource("MESSAGE_DISABLED");
                    }
                    break;

                case (int)ROParam.ROM_SchemeVotingChannel_Invalid:
                case (int)ROParam.ROM_VotedFaultInptuChannelList_Invalid:
                case (int)ROParam.ROM_VotedFaultInptuChannelList_Deenergised:
                case (int)ROParam.ROM_VotedFaultInptuChannelList_Energised:
                case (int)ROParam.ROM_SchemeInputChannelList:
                case (int)ROParam.ROM_TimerChannelList:
                    uint[] netChannelValue = (uint[])value;
                    List<byte> lstNetChannelValue = new List<byte>();
                    foreach (uint channelValue in netChannelValue)
                    {
                        lstNetChannelValue.AddRange(System.BitConverter.GetBytes(channelValue));
                    }
                    List<string> channelList = GetChannelList(lstNetChannelValue);
                    // Raw false for ROM_CNE_Type sets isNormalCnE, the counterpart of the Master
                    // test in the coded path. When the list has no such entry, a single channel
                    // shows MESSAGE_ENABLED instead of its label.
                    bool isNormalCnE = false;
                    ParameterIdValue paraValue = parameterList.Find((int)ROParam.ROM_CNE_Type);
                    if (paraValue != null)
                    {
                        isNormalCnE = !(bool)paraValue.Value;
                    }
                    objValue = GetButtonText(channelList, isNormalCnE, ChannelTypes.COB);
                    break;

                case (int)ROParam.ROM_NE_DelayTimer:
                case (int)ROParam.ROM_NE_HoldTimer:
                    // The plain timer is the two-byte list itself, printed minute first. For
                    // example [12, 0] gives "12:00 (" plus the UNIT_MINUTE_SECOND text and ")",
                    // and a shorter list throws ArgumentOutOfRangeException.
                    List<byte> lstNetChannelValueDelay = (List<byte>)value;
                    objValue = string.Format("{0}:{1}" + " (" + StringResourseUtility.GetStringResource("UNIT_MINUTE_SECOND") + ")", lstNetChannelValueDelay[0].ToString().PadLeft(2, '0'), lstNetChannelValueDelay[1].ToString().PadLeft(2, '0'));
                    break;

                default:
                    // Unlisted COB IDs print with ToString, so a null value throws
                    // NullReferenceException, which the wrapper logs.
                    objValue = value.ToString();
                    break;
            }
            return objValue;
        }
    }
}
