/*
 * Reads a profile XML file into a new Profile while checking it against the Profile.xsd schema in
 * the application's base directory. Validation problems are not thrown. The settings' handler logs
 * each one and sets a flag, and ReadFile checks that flag after parsing, so the call returns a
 * result code instead of failing. Call ReadFile before using the Profile property, which returns
 * the last profile read. Dispose disposes that profile.
 */
using System;
using System.IO;
using System.Xml;
using Jalterex.Logging;

namespace FM5XXXConfigurator.Common
{
    public enum ProfileReaderResult
    {
        Ok,
        FileNotValid,
        NoData
    }

    public class ProfileReader : IDisposable
    {
        private Profile _profile;
        private readonly XmlReaderSettings _xmlReaderSettings;
        private readonly ILog _log;
        private bool _validationEvent;

        public ProfileReader()
        {
            _xmlReaderSettings = new XmlReaderSettings();
            // The schema is added once here, so every ReadFile call on this instance validates
            // against the same schema set.
            _xmlReaderSettings.Schemas.Add(null, ProfileSchema);
            _xmlReaderSettings.ValidationType = ValidationType.Schema;
            // Warnings also reach the handler, so a file that only produces warnings still makes
            // ReadFile return FileNotValid.
            _xmlReaderSettings.ValidationFlags |= System.Xml.Schema.XmlSchemaValidationFlags.ReportValidationWarnings;
            _xmlReaderSettings.ValidationEventHandler += _xmlReaderSettings_ValidationEventHandler;
            _log = LogManager.GetLogger(GetType());
        }

        public ProfileReaderResult ReadFile(string filePath)
        {
            if(!File.Exists(filePath))
            {
                // A missing file throws instead of returning a result code.
                throw new ArgumentException("File does not exist.");
            }
            // The flag is cleared on each call so that a failure from an earlier file does not
            // mark this one as not valid.
            _validationEvent = false;
            _profile = new Profile();
            using (Stream stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                using (var reader = XmlReader.Create(stream, _xmlReaderSettings))
                {
                    _profile.ReadXml(reader);
                }
            }
            // Validation is checked before content, so a file with validation problems returns
            // FileNotValid even if it holds data.
            if(_validationEvent)
            {
                return ProfileReaderResult.FileNotValid;
            }

            if(!_profile.HasFourProfileData)
            {
                return ProfileReaderResult.NoData;
            }

            return ProfileReaderResult.Ok;
        }

        public Profile Profile { get { return _profile; } }

        private static string ProfileSchema
        {
            get
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Profile.xsd");
            }
        }

        void _xmlReaderSettings_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            // Only logs and records the problem. Reading goes on, and ReadFile turns the flag into
            // its result.
            _log.Warn("ReadFile failure", e.Exception);
            _validationEvent = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_profile != null)
                {
                    _profile.Dispose();
                }
            }
        }
    }
}
