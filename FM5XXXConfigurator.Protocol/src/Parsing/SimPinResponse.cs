/*
 * Parses a SIM PIN state reply. The constructor captures the text after "[SIMPIN.STATE]:", and
 * PinState sorts that text into a category using four unanchored patterns, tested in a fixed
 * order. When the reply did not match, Response is empty and PinState yields None.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    public class SimPinResponse : IResponsePacket
    {
        private static readonly Regex simpinRegex = new Regex(@"\[SIMPIN\.STATE\]:(?<simpinState>.+)" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private static readonly Regex requireSimpinStateRegex = new Regex(@"(?<requireSimPinState>((NEED PIN)|(WRONG PIN)|(SIM NOT REGISTERED)|(PIN ENTER LIMIT)))", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private static readonly Regex warningSimpinStateRegex = new Regex(@"(?<warningSimPinState>((NO SIM)|(NEED PUK)|(NEED PIN2)|(NEED PUK2)))", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private static readonly Regex initSimpinStateRegex = new Regex(@"(?<initSimPinState>(INIT)|(USER ENTERING PIN))", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        private static readonly Regex successSimpinStateRegex = new Regex(@"(?<successSimPinState>WORKING,.+)", RegexOptions.Compiled | RegexOptions.CultureInvariant);
        
        private Match _simpinMatch;

        public SimPinResponse(string input)
        {
            _simpinMatch = simpinRegex.Match(input);
        }

        public bool IsValid
        {
            get
            {
                return _simpinMatch.Success;
            }
        }

        public PinState PinState
        {
            get
            {
                // "WORKING," followed by at least one character means Success. This test runs
                // first, so it wins over any other keyword in the same text.
                if (successSimpinStateRegex.Match(Response).Success)
                    return PinState.Success;

                // Order settles overlaps: "NEED PIN2" contains "NEED PIN", so it is classed as
                // Require here before the Warning test is reached.
                if (requireSimpinStateRegex.Match(Response).Success)
                    return PinState.Require;

                if (initSimpinStateRegex.Match(Response).Success)
                    return PinState.Init;

                if(warningSimpinStateRegex.Match(Response).Success)
                    return PinState.Warning;
                return PinState.None;
            }
        }

        public string Response
        {
            get
            {
                return _simpinMatch.Groups["simpinState"].Value;
            }
        }
    }
}
