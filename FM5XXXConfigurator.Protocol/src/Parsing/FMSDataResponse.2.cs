/*
 * Parses an FMSDAT response into the profile's FMSDat table. Fill checks that the packet looks
 * right and normalises its separators. It then requires 39 comma-separated fields and splits the
 * eleventh field into at least 45 sub-fields. Finally it rebuilds the packet and stores one row
 * per field. IsValid and IsEmpty read the match and profile that Fill stores, so Fill must run
 * first; DefaultValue does not depend on that state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM5XXXConfigurator.Common;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    internal class FMSDataResponse : IPacket
    {
        /// <summary>
        /// Unanchored, with the data group running to the last end token; matching it against an
        /// empty string fails, which is how IsValid is made false.
        /// </summary>
        private static readonly Regex regex =
            new Regex(string.Concat("P:FMSDAT:(?<data>.*)", Constants.ResponsePacketEndToken), RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private Match match;
        private Profile _profile;

        public bool Fill(string input, Profile profile)
        {
            _profile = profile;
            // Presence check only: the prefix and the end token must appear somewhere in the
            // input.
            Regex r = new Regex(string.Concat("P:FMSDAT:.*", Constants.ResponsePacketEndToken), RegexOptions.Compiled | RegexOptions.CultureInvariant);
            match = r.Match(input);
            if (!match.Success)
                return false;     
            
            // Every asterisk becomes a field separator; without asterisks, one empty field is
            // inserted before the fourth comma from the end.
            if (input.Contains("*"))
            {
                input = input.Replace("*", ",");
            }
            else
            {
                int indexOf = input.LastIndexOf(",");
                if (indexOf == -1)
                {
                    match = regex.Match("");
                    return false;
                }

                // Keeps the next backward search from starting at a negative index.
                if (indexOf < 1)
                    return false;

                indexOf = input.LastIndexOf(",", indexOf - 1);
                if (indexOf == -1)
                {
                    match = regex.Match("");
                    return false;
                }

                indexOf = input.LastIndexOf(",", indexOf - 1);
                if (indexOf == -1)
                {
                    match = regex.Match("");
                    return false;
                }


                indexOf = input.LastIndexOf(",", indexOf - 1);
                if (indexOf == -1)
                {
                    match = regex.Match("");
                    return false;
                }

                // Doubling that comma adds an empty field: assuming the end token holds no comma,
                // data 'a,b,c,d,e' becomes 'a,,b,c,d,e'.
                input = input.Insert(indexOf, ",");
            }

            match = regex.Match(input);
            if(match.Success)
            {
                var parts = match.Groups["data"].Value.Split(',');
                if (parts.Length != 39)
                    return false;

                // Field 10 carries sub-values separated by '.', ';' or ','; all three become
                // commas here.
                var str = parts[10];
                str = str.Replace(".", ",");
                str = str.Replace(";", ",");

                int commaCount = 0;
                for (int i = 0; i < str.Length; i++)
                {
                    if (str[i] == ',')
                        commaCount++;
                }

                // Pads to 44 commas, that is 45 sub-fields: '1.2;3' has 2 commas and gets 42 more;
                // a value with more commas is left as is.
                for (int i = 0; i < 44 - commaCount; i++)
                {
                    str += ",";
                }

                parts[10] = str;
                string packetCopy = "P:FMSDAT:";
                for (int i = 0; i < 39; i++)
                {
                    packetCopy += parts[i] + ",";
                }
                // Drops the trailing comma added by the loop.
                packetCopy = packetCopy.Remove(packetCopy.Length - 1);
                packetCopy += Constants.ResponsePacketEndToken;

                // The anchored re-split yields 38 plain fields plus field 10's sub-fields, 83 rows
                // when padding applied.
                Regex r2 = new Regex(string.Concat("^P:FMSDAT:(?<data>.*)", Constants.ResponsePacketEndToken), RegexOptions.Compiled | RegexOptions.CultureInvariant);
                match = r2.Match(packetCopy);
                if (match.Success)
                {
                    parts = match.Groups["data"].Value.Split(',');
                    // Old rows are discarded only after the rebuilt packet matches; each row id is
                    // the field's position.
                    _profile.FMSDat.Clear();
                    for (int i = 0; i < parts.Length; i++)
                    {
                        Profile.FMSDatRow dataRow = _profile.FMSDat.NewFMSDatRow();
                        dataRow.FMSDatId = i;
                        dataRow.Value = parts[i];
                        _profile.FMSDat.AddFMSDatRow(dataRow);
                    }

                    return true;
                }
            }

            return false;
        }

        public bool IsEmpty
        {
            get 
            { 
                // Also true when the table has no rows.
                bool empty = true;
                foreach (Profile.FMSDatRow r in _profile.FMSDat)
                {
                    if (r.Value.ToString().Length > 0)
                    {
                        empty = false;
                        break;
                    }
                }

                return empty; 
            }
        }

        public bool IsValid
        {
            // Fill sets match, so reading this before Fill throws a NullReferenceException.
            get { return match.Success; }
        }

        public string DefaultValue
        {
            get 
            {
                string res = string.Empty;
                // Thirty-eight zero fields joined by commas after the prefix, followed by the end token.
                for (int i = 0; i < 38; i++)
                {
                    res += "0,";
                }
                // Drops the final comma.
                res = res.Remove(res.Length - 1);
                return string.Format("P:FMSDAT:{0}{1}", res, Constants.ResponsePacketEndToken); 
            }
        }


    }
}
