/*
 * Parses the device's reply listing global parameters into a new Profile. The constructor runs one
 * compiled regular expression over the raw text. On success it copies each named group into the
 * profile's GlobalParameters table through AddGlobalParameter, keyed by a GlobalType value.
 * Callers should check IsValid before reading Profile, because Profile stays null when the text
 * does not match. Response returns the matched text, which is an empty string on failure.
 */
using System.Text.RegularExpressions;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    public class GetGlobalParametersResponse : IResponsePacket
    {
        /// <summary>
        /// Every S: section must appear in exactly this order. Sections up to S:GNSS and S:Axl end
        /// with a bare carriage return, S:COM1 through S:BackupProfileMode end with CR LF, and
        /// S:TSensor and S:DismissTS end with a bare CR again. One wrong separator fails the whole
        /// match. Some fields may be empty: the Garmin reserved fields, x5 to x7, the network ping,
        /// the call number and the temperature sensors. Example: "S:Voice:5,7" gives microphoneLvl
        /// "5" and speakerLvl "7".
        /// </summary>
        private static readonly string GlobalParametersRegexPattern =
                @"S:PrChOnEvent:(?<prChOnEvent>0|1)\x0DS:Voice:(?<microphoneLvl>\d+),(?<speakerLvl>\d+)\x0DS:Call:(?<callNumber>[+]?\d{0,17}),(?<callTrigger>\d),(?<ringtone>\d+),(?<autoAnswer>\d{1,10})\x0DS:Ain:(?<ain_1>0|1),(?<ain_2>0|1)\x0DS:StatNav:(?<statNav>\d)\x0DS:Records:(?<recordSort>0|1),(?<recordTimeout>\d+)\x0DS:GNSS:(?<gnss_1>\d+)\x0DS:Axl:(?<axl_x1>\d{1,10}),(?<axl_x2>\d{1,9999})\x0DS:COM1:(?<com1_x1>\d+),(?<com1_x2>\d+)\x0D\x0AS:COM2:(?<x1>-?\d+),(?<x2>\d+),(?<x3>\d+),(?<x4>\d{1,255}),(?<x5>\d{0,255}),(?<x6>\d{0,255}),(?<x7>\d{0,255})\x0D\x0AS:Odometer:(?<continousOdometer>\d),(?<startValue>\d+)\x0D\x0AS:Garmin:(?<garminPing>0|1),(?<garminUnicode>0|1),(?<garminMultipacket>0|1),(?<garminReserved1>\d*),(?<garminReserved2>\d*),(?<garminReserved3>\d*),(?<garminReserved4>\d*)\x0D\x0AS:NetworkPing:(?<networkPing>\d{0,30})\x0D\x0AS:LLS_Mode:(?<llsMode>0|1)\x0D\x0AS:BackupProfileMode:(?<backupProfileMode>0|1)\x0D\x0AS:TSensor:(?<tsensor_1>\w*),(?<tsensor_2>\w*),(?<tsensor_3>\w*)\x0DS:DismissTS:(?<dismissTs>\d)\x0D";

        /// <summary>
        /// The end token is appended to the pattern, so the parameter block must be followed
        /// directly by it. The pattern is not anchored, so any text before the S:PrChOnEvent label
        /// is skipped.
        /// </summary>
        private static readonly Regex ParametersRegex = new Regex(
                GlobalParametersRegexPattern + Constants.ResponsePacketEndToken,
                RegexOptions.Compiled | RegexOptions.CultureInvariant);

        readonly Match _match;
        /// <summary>
        /// Null unless the match succeeded.
        /// </summary>
        readonly Profile _profile;

        public GetGlobalParametersResponse(string input)
        {
            _match = ParametersRegex.Match(input);

            if (_match.Success)
            {
                // A fresh Profile is built for each reply, and values are stored as the raw
                // captured strings with no numeric conversion here.
                _profile = new Profile();
                _profile.GlobalParameters.NewGlobalParametersRow();

                // Optional groups that matched nothing pass an empty string on as is.
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.PrChOnEvent, _match.Groups["prChOnEvent"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.MicrophoneLvl, _match.Groups["microphoneLvl"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.SpeakerLvl, _match.Groups["speakerLvl"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.CallNumber, _match.Groups["callNumber"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.CallTrigger, _match.Groups["callTrigger"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Ringtone, _match.Groups["ringtone"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.AutoAnswer, _match.Groups["autoAnswer"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Ain_1, _match.Groups["ain_1"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Ain_2, _match.Groups["ain_2"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.StatNav, _match.Groups["statNav"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.RecordSort, _match.Groups["recordSort"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.RecordTimeout, _match.Groups["recordTimeout"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Gnss_1, _match.Groups["gnss_1"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Axl_x1, _match.Groups["axl_x1"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Axl_x2, _match.Groups["axl_x2"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Com1_x1, _match.Groups["com1_x1"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Com1_x2, _match.Groups["com1_x2"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.X1, _match.Groups["x1"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.X2, _match.Groups["x2"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.X3, _match.Groups["x3"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.X4, _match.Groups["x4"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.X5, _match.Groups["x5"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.X6, _match.Groups["x6"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.X7, _match.Groups["x7"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.ContinousOdometer, _match.Groups["continousOdometer"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.StartValue, _match.Groups["startValue"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.GarminPing, _match.Groups["garminPing"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.GarminUnicode, _match.Groups["garminUnicode"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.GarminMultipacket, _match.Groups["garminMultipacket"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.GarminReserved1, _match.Groups["garminReserved1"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.GarminReserved2, _match.Groups["garminReserved2"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.GarminReserved3, _match.Groups["garminReserved3"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.GarminReserved4, _match.Groups["garminReserved4"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.NetworkPing, _match.Groups["networkPing"].Value);
                // The add order here differs from the order of sections in the reply, where
                // TSensor follows BackupProfileMode. Values are looked up by group name, so text
                // order does not affect the mapping.
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Tsensor_1, _match.Groups["tsensor_1"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Tsensor_2, _match.Groups["tsensor_2"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.Tsensor_3, _match.Groups["tsensor_3"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.LlsMode, _match.Groups["llsMode"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.BackupProfileMode, _match.Groups["backupProfileMode"].Value);
                _profile.GlobalParameters.AddGlobalParameter(GlobalType.DismissTs, _match.Groups["dismissTs"].Value);
            }
        }

        /// <summary>
        /// True only when the whole pattern, end token included, was found.
        /// </summary>
        public bool IsValid
        {
            get { return _match.Success; }
        }

        public string Response
        {
            // The whole matched text, from the S:PrChOnEvent label through the end token, or an
            // empty string when IsValid is false.
            get { return _match.Value; }
        }

        public Profile Profile
        {
            // Null when IsValid is false.
            get { return _profile; }
        }
    }
}
