namespace FM5XXXConfigurator.Protocol.Parsing
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Parses lls polynoms responses.
    /// </summary>
    /// <example>
    /// S:lls_poly1:0,1,0,0,0,0,0,0
    /// </example>
    internal class GetLLSPolynoms
    {
        /// <summary>
        /// Matches lls_poly followed by '1', ',' or '2', because the brackets form a character
        /// class. The unescaped '.' accepts any separator between the integer and fraction digits.
        /// Exactly six coefficients, a0 to a5, must come before the CR.
        /// </summary>
        private static readonly Regex llsPolynomsRegex = new Regex(@"S:lls_poly[1,2]:(?<a0>(\s?[-+]?\d+.\d+)),(?<a1>(\s?[-+]?\d+.\d+)),(?<a2>(\s?[-+]?\d+.\d+)),(?<a3>(\s?[-+]?\d+.\d+)),(?<a4>(\s?[-+]?\d+.\d+)),(?<a5>(\s?[-+]?\d+.\d+))" + Protocol.Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
        
        private Match match;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetLLSPolynoms"/> class.
        /// </summary>
        /// <param name="input">The response packet.</param>
        /// <param name="inRow">The row to fill.</param>
        /// <param name="outRow">The filled row.</param>
        /// <param name="polyIndex">The polynom index.</param>
        public GetLLSPolynoms(string input, DataRow inRow, out DataRow outRow, string polyIndex)
        {
            // outRow is the same object as inRow. On a match it is changed in place; on no match
            // it is returned untouched.
            this.match = llsPolynomsRegex.Match(input);
            outRow = inRow;

            if (this.match.Success)
            {
                outRow["nr"] = polyIndex;
                // Parsing with the invariant culture keeps '.' as the decimal point. A group whose
                // separator is not '.' would make Decimal.Parse throw.
                outRow["a0"] = Decimal.Parse(match.Groups["a0"].Value, NumberStyles.Float, Globalization.FormatProvider);
                outRow["a1"] = Decimal.Parse(match.Groups["a1"].Value, NumberStyles.Float, Globalization.FormatProvider);
                outRow["a2"] = Decimal.Parse(match.Groups["a2"].Value, NumberStyles.Float, Globalization.FormatProvider);
                outRow["a3"] = Decimal.Parse(match.Groups["a3"].Value, NumberStyles.Float, Globalization.FormatProvider);
                outRow["a4"] = Decimal.Parse(match.Groups["a4"].Value, NumberStyles.Float, Globalization.FormatProvider);
                outRow["a5"] = Decimal.Parse(match.Groups["a5"].Value, NumberStyles.Float, Globalization.FormatProvider);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the packet has been found.
        /// </summary>
        /// <value>
        /// <see langword="true"/> if the packet has been found; otherwise, <see langword="false"/>.
        /// </value>
        public bool IsValid
        {
            get { return match.Success; }
        }

        /// <summary>
        /// Gets Default LLS value.
        /// </summary>
        /// <value>Default LLS value.</value>
        public string DefaultValue
        {
            get
            {
                // This text has a double colon and lowercase-differing case, so llsPolynomsRegex does not
                // match it.
                return string.Format("S:LLS_Poly1::0,1,0,0,0,0,{0}", Protocol.Constants.ResponsePacketEndToken);
            }
        }
    }
}
