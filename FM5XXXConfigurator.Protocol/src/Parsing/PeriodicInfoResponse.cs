/*
 * Parses the device's periodic online info block, pulling the firmware version, IMEI, hardware
 * version and active profile number out of a multi-line report. The constructor does all the work,
 * and the properties only return what it stored. IsValid reports that the block's layout matched.
 * DeviceInfoFound also requires the version to parse and the other three fields to be non-empty.
 */
using System;
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class PeriodicInfoResponse : IResponsePacket
    {
        /// <summary>
        /// The \s{2,} and \s{4,} runs absorb the line breaks between labelled fields, so the
        /// whitespace between fields must meet these minimums or the whole block fails to match.
        /// </summary>
        static readonly string regexString = @".*-\[PERIODIC\.ONLINE\.INFO\]:\s+" +
         @"Code Version:\s+(?<codeVersion>.*)\s{2,}" +
         @"Device IMEI:\s+(?<deviceIMEI>.*)\s{2,}" +
         @"Device IMSI:\s+(?<deviceIMSI>.*)\s{4,}" +
         @"Bootloader Ver:\s+(?<bootloaderVer>.*)\s{2,}" +
         @"Hw Ver:\s+(?<hardwareVersion>.*)\s{4,} Modem[^$]+\s{2,}" +
         @"Actual Profile:\s(?<actualProfile>.*)\s{2,} Profile[^$]+\s{2,}.*" + Constants.ResponsePacketEndToken;

        private static readonly Regex PeriodicInfoRegex = new Regex(
        regexString, RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.CultureInvariant);

        Match _match;

        string _deviceImei;


        FirmwareVersion _fwVersion;

        string _hwVersion;

        string _actualProfile;

        bool _deviceInfoFound;

        public PeriodicInfoResponse(string input)
        {
            this._match = PeriodicInfoRegex.Match(input);

            if (this._match.Success)
            {
                var fwVersionString = this._match.Groups["codeVersion"].Value;
                // The parse result is kept only to gate DeviceInfoFound; _fwVersion holds whatever
                // TryParse wrote, even on failure.
                var result = FirmwareVersion.TryParse(fwVersionString, out _fwVersion);

                _hwVersion = this._match.Groups["hardwareVersion"].Value;
                _deviceImei = this._match.Groups["deviceIMEI"].Value;
                _actualProfile = this._match.Groups["actualProfile"].Value;

                _deviceInfoFound = result && _hwVersion.Length > 0 && _deviceImei.Length > 0 &&
                                   _actualProfile.Length > 0;
            }
        }

        public bool IsValid
        {
            get { return this._match.Success; }
        }

        public string Response
        {
            get { return String.Empty; }
        }

        public int ActualProfileNr
        {
            get
            {
                int aProfile;
                Int32.TryParse(_actualProfile, out aProfile);
                // Unparsable, zero and negative text all map to -1. For example, "3" gives 3,
                // while "0" or "x" give 0 from TryParse and then -1. It also yields -1 when
                // nothing matched, since TryParse fails on null.
                return aProfile > 0 ? aProfile : -1;
            }
        }

        public bool DeviceInfoFound
        {
            get { return _deviceInfoFound; }
        }

        public String DeviceImei
        {
            get { return this._deviceImei; }
        }

        public FirmwareVersion FirmwareVersion
        {
            get { return this._fwVersion; }
        }

        public String HardwareVersion
        {
            get { return this._hwVersion; }
        }
    }
}
