using System.Collections.Generic;
using FM5XXXConfigurator.Configuration.FeaturesControls;
using FM5XXXConfigurator.Configuration.GSMControls;
using FM5XXXConfigurator.Configuration.Properties;

namespace FM5XXXConfigurator.Configuration
{
    /// <summary>
    /// Builds the page list once, in the static constructor, before ConfigControls is first read.
    /// The captions are resource strings read at that moment.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Flat list of all 13 pages (12 without the WPF CAN page) in display order, with each
        /// parent node followed directly by its children.
        /// </summary>
        public static readonly ConfigControlDescription[] ConfigControls;

        static Settings()
        {
            List<ConfigControlDescription> controls = new List<ConfigControlDescription>();

            ConfigControlDescription systemSettings = new ConfigControlDescription
                (Properties.Resources.Settings_System, typeof(SystemUserControl));

            controls.Add(systemSettings);

            ConfigControlDescription gsmSettingsNode = new ConfigControlDescription
                (Properties.Resources.Settings_GSM, typeof(GsmControl));

            ConfigControlDescription gprsEx = new ConfigControlDescription
                (Properties.Resources.Settings_GPRS, typeof(GprsUserControl));

            ConfigControlDescription smsSettings = new ConfigControlDescription
                (Properties.Resources.Settings_SMS, typeof(SmsUserControl));

            ConfigControlDescription operatorList = new ConfigControlDescription
                (Properties.Resources.Settings_OperatorList, typeof(OperatorListUserControl));

            gsmSettingsNode.AddChild(gprsEx);
            gsmSettingsNode.AddChild(smsSettings);
            gsmSettingsNode.AddChild(operatorList);

            controls.Add(gsmSettingsNode);

            // Comes after the AddChild calls, so the children just added are copied into the flat
            // list right after their parent.
            controls.AddRange(gsmSettingsNode.Children);

            ConfigControlDescription features = new ConfigControlDescription
                (Properties.Resources.Settings_Features, typeof(FeaturesControl));

            ConfigControlDescription dams = new ConfigControlDescription
                (Properties.Resources.Settings_sMode, typeof(DamUserControl));

            ConfigControlDescription scenarios = new ConfigControlDescription
                (Properties.Resources.Settings_Scenarios, typeof(ScenarioUserControl));

            ConfigControlDescription trip = new ConfigControlDescription
                (Properties.Resources.Settings_Trip, typeof(TripUserControl));

            ConfigControlDescription geofencing = new ConfigControlDescription
                (Properties.Resources.Settings_Geofencing, typeof(GeofenceUserControl));

            ConfigControlDescription ibuttonList = new ConfigControlDescription
                (Properties.Resources.Settings_iButton_List, typeof(IButtonListUserControl));

            features.AddChild(dams);
            features.AddChild(scenarios);
            features.AddChild(trip);
            features.AddChild(geofencing);
            features.AddChild(ibuttonList);

            controls.Add(features);

            // Same pattern as the GSM node: the five feature pages follow the Features entry.
            controls.AddRange(features.Children);

            ConfigControlDescription io = new ConfigControlDescription
                (Properties.Resources.Settings_IO, typeof(IOUserControl));

            // The IO and CAN pages have no children and go straight into the list.
            controls.Add(io);

#if WPF
            // The CAN page is WPF, so only the WPF build (UseWPF) has it.
            ConfigControlDescription fms = new ConfigControlDescription
                (Properties.Resources.Settings_CAN, typeof(FmsShellUserControl));

            controls.Add(fms);
#endif

            ConfigControls = controls.ToArray();
        }
    }
}
