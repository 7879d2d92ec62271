using System;
using System.Linq;
using FM5XXXConfigurator.Configuration;
using FM5XXXConfigurator.Configuration.Fms;
using FM5XXXConfigurator.Configuration.Fms.Data;
using Xunit;

namespace FM5XXXConfigurator.Tests
{
    // The logic the WPF CAN page rests on, which the build without WPF compiles too.
    public class FmsTests
    {
        // Each state parameter names its codes; a code it does not name is shown as it came.
        [Theory]
        [InlineData(typeof(PedalFmsParameter), "1", "Pedal depressed")]
        [InlineData(typeof(CruiseControlFmsParameter), "2", "Not available")]
        [InlineData(typeof(PtoFmsParameter), "5", "Set")]
        [InlineData(typeof(DiagnosticsFmsParameter), "1", "Diagnostics is supported")]
        [InlineData(typeof(RequestsFmsParameter), "3", "Don't care")]
        [InlineData(typeof(MotionFmsParameter), "1", "Motion detected")]
        [InlineData(typeof(WorkingStateFmsParameter), "3", "Drive")]
        [InlineData(typeof(OverspeedFmsParameter), "1", "Overspeed")]
        [InlineData(typeof(DriverStateFmsParameter), "14", "Error")]
        [InlineData(typeof(CardStateFmsParameter), "1", "Card present")]
        [InlineData(typeof(DirectionStateFmsParameter), "1", "Reverse")]
        [InlineData(typeof(PerformanceStateFmsParameter), "1", "Performance analysis")]
        [InlineData(typeof(HandlingStateFmsParameter), "1", "Handling information")]
        [InlineData(typeof(SystemEventStateFmsParameter), "1", "Tachograph event")]
        [InlineData(typeof(PtoEngagementFmsParameter), "1", "At least one PTO drive engaged")]
        [InlineData(typeof(DriverStateFmsParameter), "7", "7")]
        public void StateParametersNameTheirCodes(Type type, string value, string shown)
        {
            var parameter = (FmsParameter)Activator.CreateInstance(type, "name", 2, null, true);
            Assert.Equal(shown, parameter.GetDisplayValue(value));
        }

        [Fact]
        public void OutputDataMaskReadsAndWritesTheRowsHexByte()
        {
            var row = ConfigurationTests.FourProfiles().CANConfig.DefaultView[0];
            row["Output_Data_Mask"] = "0C";
            var mask = new OutputDataMask(row);
            Assert.Equal(new[] { false, false, true, true, false, false, false, false }, Enumerable.Range(0, 8).Select(i => mask[i]));
            mask[7] = true;
            mask[2] = false;
            Assert.Equal("88", row["Output_Data_Mask"]);
        }

        // A selected FMS parameter takes its size; an enabled CAN slot takes one ID byte and the
        // data its mask bits select (3 or 4 bits: 4 bytes, 5 to 8 bits: 8).
        [Fact]
        public void SelectedFmsAndCanDataTakeRecordBytes()
        {
            var bytes = BytesAvailable.Instance;
            var (profile, number) = (bytes.CurrentProfile, bytes.CurrentProfileNumber);
            try
            {
                var set = ConfigurationTests.FourProfiles();
                bytes.CurrentProfile = set;
                bytes.CurrentProfileNumber = 1;
                var free = bytes.Calculate();

                // FMS row 26 is the 27th configurable parameter, the vehicle identification number.
                set.FMS.Select("ProfileNumber=1 and FMSId=26")[0]["SendData"] = 1;
                Assert.Equal(free - 27, bytes.Calculate());

                var can = set.CANConfig.Select("ProfileNumber=1 and CANConfigId=9")[0];
                can["Output_Data_Mask"] = "07";
                can["Enabled"] = 1;
                Assert.Equal(free - 27 - 5, bytes.Calculate());
                can["Output_Data_Mask"] = "1F";
                Assert.Equal(free - 27 - 9, bytes.Calculate());
            }
            finally
            {
                bytes.CurrentProfile = profile;
                bytes.CurrentProfileNumber = number;
            }
        }
    }
}
