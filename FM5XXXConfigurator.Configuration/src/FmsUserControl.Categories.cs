/*
 * Holds the fixed FMS parameter table that the auto CAN tab is built from, grouped by category,
 * with each entry giving a parameter's caption, record size, optional units, whether it has an FMS
 * row and, when present, its Min and Max range. FmsCategoryUserControl turns each category into a
 * header over one FmsParameterUserControl per entry, in this table's order. The range decides each
 * row's layout. For example, WheelBasedSpeed has Min 0, so its row lists all six DataAcquisition
 * choices and shows Low and High. SwVersionSupported passes null units and no range, so its row
 * lists only Monitoring and OnChange, hides Low and High and shows its value without a units
 * suffix.
 */
using System.Collections.Generic;
using FM5XXXConfigurator.Configuration.Fms.Data;
using Strings = FM5XXXConfigurator.Configuration.Properties.Resources;

namespace FM5XXXConfigurator.Configuration
{
    // The FMS parameter table, in its own file so that BytesAvailable finds it in the build
    // without WPF as well; in the WPF build it joins the rest of FmsUserControl.
    public partial class FmsUserControl
    {
        /// <summary>
        /// Entries follow the order of the device data, so inserting, removing or reordering one
        /// shifts every later row against its value. Size is the value bytes plus one ID byte: 5
        /// means four value bytes, and 27 for the identification entries means 26. The vehicle
        /// weight category repeats a triple for axles 1 to 15. In each triple, the axle location
        /// and tire location entries have size 0 and configurable false, so their rows show only
        /// the value. The axle weight entry that follows takes 5 bytes with a 0 to 32766 range. A
        /// negative Min, as in ServerDistance or EngineCoolantTemperature, still counts as a range
        /// because only Min.HasValue is tested.
        /// </summary>
        public static readonly FmsCategory[] FmsCategories = new[]
        {
            new FmsCategory(Strings.FmsCategory_CruiseControlVehicleSpeed, new List<FmsParameter>
            {
                new PedalFmsParameter(Strings.FmsParameter_BrakeSwitch),
                new FmsParameter(Strings.FmsParameter_WheelBasedSpeed, 5, 0, 65536, Strings.KilometersPerHour),
                new CruiseControlFmsParameter(Strings.FmsParameter_CruiseControlActive),
                new PedalFmsParameter(Strings.FmsParameter_ClutchSwitch),
                new PtoFmsParameter(Strings.FmsParameter_PtoState),
            }),
            new FmsCategory(Strings.FmsCategory_ElectronicEngineController2, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_AccelerometerPedalPosition1, 5, 0, 102, "%"),
                new FmsParameter(Strings.FmsParameter_EnginePercentLoadAtCurrentSpeed, 2, 0, 125, "%"),
            }),
            new FmsCategory(Strings.FmsCategory_FuelConsumption, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_EngineTotalFuelUsed, 5, 0, 2105540607, Strings.Liters),
            }),
            new FmsCategory(Strings.FmsCategory_DashDisplay, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_FuelLevel1, 5, 0, 102, "%"),
            }),
            new FmsCategory(Strings.FmsCategory_ElectronicEngineController1, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_EngineSpeed, 5, 0, 8031, Strings.RevolutionsPerMinute_Short),
            }),
            new FmsCategory(Strings.FmsCategory_VehicleWeight, new List<FmsParameter>
            {
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 1), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 1), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 1), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 2), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 2), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 2), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 3), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 3), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 3), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 4), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 4), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 4), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 5), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 5), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 5), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 6), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 6), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 6), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 7), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 7), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 7), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 8), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 8), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 8), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 9), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 9), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 9), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 10), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 10), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 10), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 11), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 11), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 11), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 12), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 12), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 12), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 13), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 13), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 13), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 14), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 14), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 14), 5, 0, 32766, Strings.Kilograms_Short),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleLocation_Format, 15), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_TireLocation_Format, 15), 0, null, false),
                new FmsParameter(string.Format(Strings.FmsParameter_AxleWeight_Format, 15), 5, 0, 32766, Strings.Kilograms_Short),
            }),
            new FmsCategory(Strings.FmsCategory_EngineHours, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_EngineTotalHoursOfOperation, 5, 0, 214748364, Strings.Hours),
            }),
            new FmsCategory(Strings.FmsCategory_VehicleIdentification, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_VehicleIdentificationNumber, 27, null, true),
            }),
            new FmsCategory(Strings.FmsCategory_FmsStandardInterface, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_SwVersionSupported, 5, null, true),
                new DiagnosticsFmsParameter(Strings.FmsParameter_DiagnosticsSupported),
                new RequestsFmsParameter(Strings.FmsParameter_RequestsSupported),
            }),
            new FmsCategory(Strings.FmsCategory_HighResolutionVehicleDistance, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_HighResolutionTotalVehicleDistance, 5, 0, 21055406, Strings.Meters_Short),
            }),
            new FmsCategory(Strings.FmsCategory_ServiceInformation, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_ServerDistance, 5, -160635, 167040, Strings.Kilometers_Short),
            }),
            new FmsCategory(Strings.FmsCategory_Tachograph, new List<FmsParameter>
            {
                new MotionFmsParameter(Strings.FmsParameter_VehicleMotion),
                new WorkingStateFmsParameter(Strings.FmsParameter_Driver2WorkingState),
                new WorkingStateFmsParameter(Strings.FmsParameter_Driver1WorkingState),
                new OverspeedFmsParameter(Strings.FmsParameter_VehicleOverspeed),
                new DriverStateFmsParameter(Strings.FmsParameter_Driver1TimeRelStates),
                new DriverStateFmsParameter(Strings.FmsParameter_Driver2TimeRelStates),
                new CardStateFmsParameter(Strings.FmsParameter_Driver1Card),
                new CardStateFmsParameter(Strings.FmsParameter_Driver2Card),
                new DirectionStateFmsParameter(Strings.FmsParameter_DirectionIndicator),
                new PerformanceStateFmsParameter(Strings.FmsParameter_TachographPerformance),
                new HandlingStateFmsParameter(Strings.FmsParameter_HandlingInformation),
                new SystemEventStateFmsParameter(Strings.FmsParameter_SystemEvent),
                new FmsParameter(Strings.FmsParameter_TachographVehicleSpeed, 3, 0, 65000, Strings.KilometersPerHour),
            }),
            new FmsCategory(Strings.FmsCategory_EngineTemperature1, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_EngineCoolantTemperature, 2, -40, 210, "ºC"),
            }),
            new FmsCategory(Strings.FmsCategory_AmbientConditions, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_AmbientAirTemperature, 3, -237, 1770, "ºC"),
            }),
            new FmsCategory(Strings.FmsCategory_DriversIdentification, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_Driver1Identification, 27, null, true),
		        new FmsParameter(Strings.FmsParameter_Driver2Identification, 27, null, true),
            }),
            new FmsCategory(Strings.FmsCategory_FuelEconomy, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_FuelRate, 5, 0, 3212, Strings.LitersPerHour),
                new FmsParameter(Strings.FmsParameter_InstantaneousFuelEconomy, 5, 0, 125, Strings.KilometersPerLiter),
            }),
            new FmsCategory(Strings.FmsCategory_PtoDriveEngagement, new List<FmsParameter>
            {
                new PtoEngagementFmsParameter(Strings.FmsParameter_AtLeastOnePtoEngaged),
            }),
            new FmsCategory(Strings.FmsCategory_HighResolutionFuelConsumptionLiquid, new List<FmsParameter>
            {
                new FmsParameter(Strings.FmsParameter_HighResolutionEngineTotalFuelUsed, 5, 0, 4211081, Strings.Liters),
            }),
        };
    }
}
