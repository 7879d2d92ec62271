/*
 * Single shared registry of configuration page controls. When the type is first used, it builds a
 * table that maps each type in Settings.ConfigControls to a control instance. SetProfile passes
 * the profile and its number to BytesAvailable and to every IConfigurationControl in that table,
 * plus the optional simple control. DropProfile and CommitData go through the same set. Controls
 * can be fetched by Type or by type name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FM5XXXConfigurator.Common;
using FM5XXXConfigurator.Configuration.Simple;


namespace FM5XXXConfigurator.Configuration
{
    public sealed class ConfigControlManager
    {
        private readonly Hashtable _configControlsTable;
        private SimpleCfgControl _simpleCfgControl;

        /// <summary>
        /// The instance is created once, when the type is initialized, and the constructor is
        /// private.
        /// </summary>
        private static readonly ConfigControlManager _instance = new ConfigControlManager();

        private ConfigControlManager()
        {
            _configControlsTable = new Hashtable();
            foreach (var ccd in Settings.ConfigControls)
            {
                // Hashtable.Add throws on a duplicate type. A type whose control could not be
                // created is stored with a null value.
                _configControlsTable.Add(ccd.ControlType, ccd.Control);
            }
        }

        internal void SetSimpleCfgControl(SimpleCfgControl control)
        {
            // Only the first call has any effect, and later controls are ignored.
            if (_simpleCfgControl == null)
                _simpleCfgControl = control;
        }

        public void SetProfile(Profile profile, int profileNumber)
        {
            if (profile == null)
            {
                throw new ArgumentException("Profile");
            }

            // A profile without four-profile data, or profile number 5, is ignored silently, and
            // neither BytesAvailable nor the controls change.
            if (profile.HasFourProfileData && profileNumber != 5) 
            {
                BytesAvailable.Instance.CurrentProfileNumber = profileNumber;
                BytesAvailable.Instance.CurrentProfile = profile;

                foreach (var c in GetControls())
                {
                    // The number is set before Profile because the Profile setter of
                    // ConfigurationPanelUserControl binds data using CurrentProfileNumber.
                    c.CurrentProfileNumber = profileNumber;
                    c.Profile = profile;
                }
            }
        }

        public void DropProfile()
        {
            foreach (var c in GetControls())
            {
                c.Profile = null;
            }
        }

        public void CommitData()
        {
            foreach (var c in GetControls())
            {
                c.EndEdit();
            }
        }

        private IEnumerable<IConfigurationControl> GetControls()
        {
            foreach (var control in _configControlsTable.Values.OfType<IConfigurationControl>())
            {
                if (control != null) 
                {
                    yield return control;
                }
            }

            if (_simpleCfgControl != null)
            {
                yield return _simpleCfgControl;
            }
        }

        public Control GetControl(string qName)
        {
            foreach (var t in _configControlsTable.Keys.OfType<Type>())
            {
                // Matches either the full name or the assembly-qualified name and returns the
                // first hit. It returns null if no type matches.
                if (t.FullName == qName || t.AssemblyQualifiedName == qName)
                    return _configControlsTable[t] as Control;
            }
            return null;
        }

        public Control this[Type t]
        {
            // An unknown type yields null, because a Hashtable returns null for a missing key.
            get { return _configControlsTable[t] as Control; }
        }

        public static ConfigControlDescription[] SupportedControls
        {
            get { return Settings.ConfigControls; }
        }

        public static ConfigControlManager Instance
        {
            get { return _instance; }
        }
    }
}
