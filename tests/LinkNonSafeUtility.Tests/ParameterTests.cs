/*
 * Checks the parameter helpers that sit between module settings and their display.
 * ConversionUtility turns a value into the form sent to a module and formats a received value as
 * text. CompareParameterUtility decides whether a value read back matches what was sent.
 * ChannelParameters lists each module type's parameter IDs and names, and InputChannelUtility
 * works out range limits. Most conversion tests chain the sending and formatting directions, so
 * each value is checked both ways.
 */
using System.Collections.Generic;
using Link.Cob.LinkInterfaces;
using Link.Cob.NonSafe.Utility;
using Xunit;

namespace LinkNonSafeUtility.Tests
{
    public class ParameterTests
    {
        /// <summary>
        /// Converts a setting as it would be sent, then formats the result as received text. The
        /// empty ParameterList means no other setting of the channel is available while formatting.
        /// </summary>
        private static string ConvertAndShow(ChannelTypes type, int parameterId, object value)
        {
            object converted = ConversionUtility.convertParameterValue(type, parameterId, value);
            return ConversionUtility.convertReceviedParameterToString(type,
                new ParameterIdValue { ParameterId = parameterId, Value = converted }, new ParameterList());
        }

        [Fact]
        public void EachModuleTypeConvertsAValueToItsDisplayText()
        {
            // The wording depends on module type and parameter: the same true reads "Enabled",
            // "Latching" or "Normally open".
            Assert.Equal("Enabled", ConvertAndShow(ChannelTypes.MmA, (int)MA402Param.MA402_AIParam_FaultEnable, true));
            Assert.Equal("mV3", ConvertAndShow(ChannelTypes.MmV, (int)MV401Param.MV401_AIParam_Input_Mode, "mV3"));
            Assert.Equal("Latching", ConvertAndShow(ChannelTypes.DIM, (int)DIParam.DIParam_Latching_Enable, true));
            Assert.Equal("Non latching", ConvertAndShow(ChannelTypes.ROM, (int)ROParam.ROM_Latching_Enable, false));
            Assert.Equal("Normally open", ConvertAndShow(ChannelTypes.PSU, (int)INLocal_Param.LocalPSUParam_OperatingState, true));
        }

        [Fact]
        public void DelayTimeIsShownAsMinutesAndSecondsAndPackedBack()
        {
            // Two bytes, minute then second, are shown zero-padded, so {2, 30} gives "02:30
            // (mm:ss)". The reverse conversion packs a DelayHoldTime into the same two-byte order.
            Assert.Equal("02:30 (mm:ss)", ConvertAndShow(ChannelTypes.COB, (int)ROParam.ROM_NE_DelayTimer, new List<byte> { 2, 30 }));
            List<byte> sent = (List<byte>)ConversionUtility.convertReceviedParameter(ChannelTypes.ROM, (int)ROParam.ROM_NE_DelayTimer,
                new DelayHoldTime { Minute = 2, Second = 30 });
            Assert.Equal(new byte[] { 2, 30 }, sent);
        }

        [Fact]
        public void ChannelListsSupplyTypesAndCneTypeKeepTheirSettingThroughConversion()
        {
            // The received list holds the CNE type, converted from false. It is passed as the
            // context argument when the scheme input channel list is formatted.
            ParameterList received = new ParameterList { new ParameterIdValue { ParameterId = (int)ROParam.ROM_CNE_Type,
                Value = ConversionUtility.convertParameterValue(ChannelTypes.COB, (int)ROParam.ROM_CNE_Type, false) } };
            // The whole uint array is converted in one call, and the expected text has one entry
            // per element.
            object channels = ConversionUtility.convertParameterValue(ChannelTypes.COB, (int)ROParam.ROM_SchemeInputChannelList, new uint[] { 5, 0, 2 });
            Assert.Equal("i01, i03, o002", ConversionUtility.convertReceviedParameterToString(ChannelTypes.COB,
                new ParameterIdValue { ParameterId = (int)ROParam.ROM_SchemeInputChannelList, Value = channels }, received));

            // Enum codes passed as bytes come back as their display wording.
            Assert.Equal("Warning", ConvertAndShow(ChannelTypes.PSU, (int)INLocal_Param.LocalPSUParam_FaultType, (byte)PsuEventType.Warning));
            Assert.Equal("Supervised (short and open circuit)", ConvertAndShow(ChannelTypes.LPSU, (int)INLocal_Param.LocalPSUParam_SupervisionType,
                (byte)LocalPSUSupervisionType.SupervisedSCOC));

            // For both values the converted code must turn back into the same bool, so the two
            // conversions stay inverse to each other.
            foreach (bool cneType in new[] { true, false })
            {
                object code = ConversionUtility.convertParameterValue(ChannelTypes.COB, (int)ROParam.ROM_CNE_Type, cneType);
                Assert.Equal(cneType, ConversionUtility.convertReceviedParameter(ChannelTypes.COB, (int)ROParam.ROM_CNE_Type, code));
            }
        }

        [Fact]
        public void CatalogueShiftTimeAndUnparsableValues()
        {
            // Catalogue text "hh:mm" becomes a ShiftTime. Text without the colon, and a range
            // given as "300" for AIMmA, give string.Empty instead of throwing. A double fault
            // delay comes back as a float for MmA.
            var shift = (ShiftTime)ConversionUtility.convertAimSensorCatalogueDataToValue(ChannelTypes.AIMmA,
                new ParameterIdValue { ParameterId = (int)AIParam.AIParam_ShiftTime, Value = "07:30" });
            Assert.Equal(new[] { 7, 30 }, new[] { shift.Hour, shift.Minute });
            Assert.Equal(string.Empty, ConversionUtility.convertAimSensorCatalogueDataToValue(ChannelTypes.AIMmA,
                new ParameterIdValue { ParameterId = (int)AIParam.AIParam_ShiftTime, Value = "0730" }));
            Assert.Equal(string.Empty, ConversionUtility.convertAimSensorCatalogueDataToValue(ChannelTypes.AIMmA,
                new ParameterIdValue { ParameterId = (int)AIParam.AIParam_Range, Value = "300" }));
            Assert.Equal(1.5f, ConversionUtility.convertAimSensorCatalogueDataToValue(ChannelTypes.MmA,
                new ParameterIdValue { ParameterId = (int)MA402Param.MA402_AIParam_FaultDelay, Value = 1.5 }));
        }

        [Fact]
        public void EachModuleTypeComparesSentAndReceivedValues()
        {
            // compareParameters(type, id, sent, received) tells whether the received value matches
            // what was sent. MmA and AIMmA share the same offset and response codes here, as do
            // MmV and AIMmV below.
            int ledStatus = (int)AIMmADataOffsets.AIMMA_WARNING_LED_STATUS;
            Assert.True(CompareParameterUtility.compareParameters(ChannelTypes.MmA, ledStatus, true, BooleanResponseCodes.TRUE));
            Assert.False(CompareParameterUtility.compareParameters(ChannelTypes.AIMmA, ledStatus, true, BooleanResponseCodes.FALSE));

            int diagnostics = (int)AIMMmVDataOffsets.AIMMV_DIAGNOSTICS_ANALOGUE_VALUE;
            Assert.True(CompareParameterUtility.compareParameters(ChannelTypes.MmV, diagnostics, "1.5", 1.5));
            Assert.False(CompareParameterUtility.compareParameters(ChannelTypes.AIMmV, diagnostics, "1.5", 2.5));

            int commission = (int)DIMDataOffsets.DIM_COMMISSION_MODULE;
            // For the DIM commission offset, true matches the enable code and false does not.
            Assert.True(CompareParameterUtility.compareParameters(ChannelTypes.DIM, commission, true, BooleanResponseCodes.ENABLE_FOR_DIM_COMMISSION_MODULE));
            Assert.False(CompareParameterUtility.compareParameters(ChannelTypes.DIM, commission, false, BooleanResponseCodes.ENABLE_FOR_DIM_COMMISSION_MODULE));

            int delay = (int)ROMDataOffsets.ROM_DELAY_HOLD_TIME_DELAYED;
            // A two-byte list, minute then second, is matched against a DelayHoldTime field by
            // field: {1, 5} equals 1:05 but not 1:06. The firmware version compares a string with
            // a long by value.
            Assert.True(CompareParameterUtility.compareParameters(ChannelTypes.COB, delay, new List<byte> { 1, 5 }, new DelayHoldTime { Minute = 1, Second = 5 }));
            Assert.False(CompareParameterUtility.compareParameters(ChannelTypes.ROM, delay, new List<byte> { 1, 5 }, new DelayHoldTime { Minute = 1, Second = 6 }));
            Assert.True(CompareParameterUtility.compareParameters(ChannelTypes.DIM, (int)DIMDataOffsets.DIM_FIRMWARE_VERSION, "7", 7L));

            int battery = (int)PowerSupplyLocalDataOffsets.POWER_SUPPLY_BATTERY_STATUS;
            Assert.True(CompareParameterUtility.compareParameters(ChannelTypes.LPSU, battery, true, BooleanResponseCodes.POWER_SUPPLY_BATTERY_OK));
            Assert.False(CompareParameterUtility.compareParameters(ChannelTypes.POWERSUPPLY_LOCAL, battery, true, BooleanResponseCodes.POWER_SUPPLY_BATTERY_FAULTY));
        }

        [Fact]
        public void TagAndCustomIdCompareWithPlainEquals()
        {
            // IDs 5 and 6 compare by object equality, so matching text passes. A boxed int never
            // equals a boxed long, even when both are 12.
            Assert.True(CompareParameterUtility.compareParameters(ChannelTypes.DIM, 5, "Tag 1", "Tag 1"));
            Assert.False(CompareParameterUtility.compareParameters(ChannelTypes.MmA, 6, 12, 12L));
        }

        [Fact]
        public void ParameterListsAndNamesPerModuleType()
        {
            // These are the parameter counts per module type. The DIM and PSU lists are also
            // checked in order, so adding, removing or reordering an ID changes these
            // expectations.
            Assert.Equal(53, ChannelParameters.fillAIMmVParameters().Count);
            Assert.Equal(93, ChannelParameters.fillAIMmAParameters().Count);
            Assert.Equal(new[] { 5, 6, 12, 11, 19, 10, 13, 14, 15, 16, 17, 18 }, ChannelParameters.fillDIMParameters());
            Assert.Equal(18, ChannelParameters.fillROMParameters().Count);
            Assert.Equal(new[] { 5, 4, 11, 12, 10 }, ChannelParameters.fillPSUParameters());

            // Names are looked up by module type and parameter ID, and an unknown module type
            // gives string.Empty.
            Assert.Equal("Sink/Source", ChannelParameters.getParameterName(ChannelTypes.AIMmA, (int)MA402Param.MA402_AIParam_DeviceInput_Type));
            Assert.Equal("Bridge current", ChannelParameters.getParameterName(ChannelTypes.AIMmV, 85));
            Assert.Equal("Input latch", ChannelParameters.getParameterName(ChannelTypes.DIM, (int)DIParam.DIParam_Latching_Enable));
            Assert.Equal("CNE type", ChannelParameters.getParameterName(ChannelTypes.COB, (int)ROParam.ROM_CNE_Type));
            Assert.Equal("Default state", ChannelParameters.getParameterName(ChannelTypes.POWERSUPPLY_LOCAL, (int)INLocal_Param.LocalPSUParam_OperatingState));
            Assert.Equal("Channel location tag", ChannelParameters.getParameterName(ChannelTypes.ROM, 5));
            Assert.Equal(string.Empty, ChannelParameters.getParameterName((ChannelTypes)99, 10));
        }

        [Fact]
        public void ValidRangeLimits()
        {
            // Expected results for these sample inputs, to six decimal places: 110.0 for the
            // maximum and -10.0 for the minimum.
            Assert.Equal(110.0, InputChannelUtility.calculateValidMaxValue(22, 20, 100, 20, 100), 6);
            Assert.Equal(-10.0, InputChannelUtility.calculateValidMinValue(-2, 20, 100, 0, 0), 6);
        }
    }
}
