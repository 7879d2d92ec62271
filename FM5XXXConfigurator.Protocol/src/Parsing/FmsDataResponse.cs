namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses device FMS data packet.
    /// </summary>
    internal class FmsDataResponse : IPacket
    {
        private static readonly Regex Regex = new Regex(
            "P:FMSDAT:(?<data>.*)" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Reference to regex match.
        /// </summary>
        private Match _match;

        /// <summary>
        /// Parses the FMS data packet.
        /// </summary>
        /// <param name="input">The data to be parsed.</param>
        /// <returns>
        /// <see langword="true"/> if the packet was parsed; otherwise, <see langword="false"/>.
        /// </returns>
        public bool Fill(string input)
        {
            // First a loose check that some FMSDAT line ending in CR is present; the real parse
            // comes later.
            Regex r = new Regex("P:FMSDAT:.*" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
            this._match = r.Match(input);
            
            if (!this._match.Success)
            {
                return false;
            }

            int index;
            // A '*' marks one form of the packet. Each star becomes a comma, so no column needs to
            // be inserted.
            if (input.Contains('*'))
            {
                input = input.Replace('*', ',');
            }
            else
            {
                // Otherwise it walks back four commas from the end and inserts an empty field
                // there. For example, with the tail "...,a,b,c,d" the extra comma goes before
                // ",a".
                index = input.LastIndexOf(",");

                if (index == -1)
                {
                    // Matching the empty string resets _match to a failed state, so IsValid
                    // reports false.
                    _match = Regex.Match(string.Empty);

                    return false; 
                }

                // A comma at index 0 leaves nothing before it to search, and index - 1 would be
                // negative.
                if (index < 1)
                {
                    return false;
                }

                index = input.LastIndexOf(",", index - 1);

                if (index == -1)
                {
                    _match = Regex.Match(string.Empty);

                    return false;
                }
                
                index = input.LastIndexOf(",", index - 1);

                if (index == -1)
                {
                    _match = Regex.Match(string.Empty);

                    return false;
                }

                index = input.LastIndexOf(",", index - 1);

                if (index == -1)
                {
                    _match = Regex.Match(string.Empty);

                    return false;
                }

                input = input.Insert(index, ",");
            }

            _match = Regex.Match(input);

            if (!_match.Success)
            {
                return false;
            }
            
            string[] fields = _match.Groups["data"].Value.Split(new char[] { ',' });

            // The packet must end up with exactly 39 comma-separated fields, counting the inserted
            // one.
            if (fields.Length != 39)
            {
                _match = Regex.Match(string.Empty);
                return false;
            }

            // Field 10 holds sub-values separated by '.' or ';'. These become commas so that field
            // 10 can later be split into its parts.
            string globalParamsTemp = fields[10];                
            globalParamsTemp = globalParamsTemp.Replace(".", ",");
            globalParamsTemp = globalParamsTemp.Replace(";", ",");

            int commaCount = 0;
            for (int i = 0; i < globalParamsTemp.Length; i++)
            {
                if (globalParamsTemp[i] == ',')
                    commaCount++;
            }

            // Pads field 10 to 44 commas, which is 45 sub-fields. If it already has 44 or more,
            // nothing is added.
            for (int i = 0; i < 44 - commaCount; i++)
            {
                globalParamsTemp += ",";
            }

            fields[10] = globalParamsTemp;

            // The packet is rebuilt without whatever came before the FMSDAT tag, so the anchored
            // regex below can match.
            string packetCopy = "P:FMSDAT:";

            for (int i = 0; i < 39; i++)
            {
                packetCopy += fields[i] + ",";
            }

            packetCopy = packetCopy.Remove(packetCopy.Length - 1);
            packetCopy += Protocol.Constants.ResponsePacketEndToken;

            Regex RegexFMSDataNew = new Regex("^P:FMSDAT:(?<data>.*)" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);

            _match = RegexFMSDataNew.Match(packetCopy);

            if (this._match.Success)
            {
                // CanData ends up holding 38 normal fields plus field 10's 45 sub-fields: 83
                // entries in all.
                this.CanData = this._match.Groups["data"].Value.Split(new char[] { ',' });
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets a value indicating whether the packet has been found.
        /// </summary> 
        /// <value>
        /// <see langword="true"/> if the packet has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get { return _match.Success; }
        }

        /// <summary>
        /// Gets a value indicating whether all the parsed data fields are empty.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if all the data fields are empty; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsEmpty
        {
            // False while CanData is null, that is, before a successful Fill.
            get { return this.CanData != null && this.CanData.All(string.IsNullOrEmpty); }
        }

        public IList<string> CanData { get; private set; }
    }
}
