/*
 * Cuts profile packets out of a block of received text and queues them in order. TryBuild enqueues
 * every match and reports whether any was found. Callers check HasProfileResponse before
 * GetProfileResponse, since Dequeue on an empty queue throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileResponseBuilder
    {
        /// <summary>
        /// A packet is "P:", a name, ":", then characters other than those of the end token, up to
        /// the end token itself.
        /// </summary>
        private static readonly string _ProfilePacketPattern = string.Format(Globalization.FormatProvider, @"P:(\w+|\w+_\w+|P:Version):([^{0}])*{0}", Constants.ResponsePacketEndToken);
        private static readonly Regex _ProfilePacketRegex = new Regex(_ProfilePacketPattern, RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Queue<ProfileResponse> _responses;

        public ProfileResponseBuilder()
        {
            this._responses = new Queue<ProfileResponse>();
        }

        public bool TryBuild(string input)
        {
            var matches = _ProfilePacketRegex.Matches(input);

            if (matches.Count > 0)
            {
                foreach (Match match in matches)
                {
                    if (match.Success)
                    {
                        this._responses.Enqueue(new ProfileResponse(match.Value));
                    }
                }
                return true;
            }
            return false;
        }

        public ProfileResponse GetProfileResponse()
        {
            return this._responses.Dequeue();
        }

        public bool HasProfileResponse
        {
            get
            {
                return this._responses.Count > 0;
            }
        }
    }
}
