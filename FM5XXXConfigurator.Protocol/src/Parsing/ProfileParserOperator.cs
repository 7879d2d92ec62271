/*
 * Parses the operator list packet into 50 OperatorsList rows and one OperatorTimeStep row for the
 * given profile number. It falls back to DefaultValue when the supplied text doesn't match. Each
 * code is stored as text in list order, empty codes included.
 */
using System;
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
    class ProfileParserOperator : IProfileParser
    {
        /// <summary>
        /// Exactly 50 codes, each possibly empty and each followed by a comma, then the time step
        /// digits before the end token.
        /// </summary>
        private static readonly Regex operatorRegex = new Regex($@"^P:SOperator:(?<operatorCodes>((\d*),){{50}})(?<timeStep>\d*){Constants.ResponsePacketEndToken}", RegexOptions.Compiled | RegexOptions.CultureInvariant);

        public bool Fill(string input, Common.Profile profile, int profileNumber, out bool suppliedInputParsed)
        {
            var match = operatorRegex.Match(input);
            suppliedInputParsed = match.Success;

            if (!suppliedInputParsed)
            {
                input = DefaultValue;
                match = operatorRegex.Match(input);
            }

            if (match.Success)
            {
                // Empty codes are kept, so all 50 entries remain (plus a trailing empty one
                // after the last comma).
                var operatorCodes = match.Groups["operatorCodes"].Value.Split(new[] { ',' }, StringSplitOptions.None);
                int i;
                for (i = 0;i < 50;i++)
                {
                    var operatorRow = profile.OperatorsList.NewOperatorsListRow();
                    operatorRow.ProfileNumber = profileNumber;
                    operatorRow.OperatorId = profile.OperatorListId(profileNumber);
                    operatorRow.Code = operatorCodes[i];
                    profile.OperatorsList.AddOperatorsListRow(operatorRow);
                }

                var step = profile.OperatorTimeStep.NewOperatorTimeStepRow();
                step.ProfileNumber = profileNumber;
                // uint.Parse throws on a time step that is empty or beyond uint's range. By that
                // point the 50 operator rows are already in the table.
                step.TimeStep = uint.Parse(match.Groups["timeStep"].Value);
                profile.OperatorTimeStep.AddOperatorTimeStepRow(step);
                return true;
            }

            return false;
        }

        public string DefaultValue
        {
            get
            {
                string defaultOperatorCode = string.Empty;
                for (int i = 1; i < 50; i++)
                {
                    defaultOperatorCode += ",0";
                }

                // One "0" plus 49 ",0" gives 50 zero codes, and ",360000" both closes the last
                // code and supplies the time step.
                return $"P:SOperator:0{defaultOperatorCode},360000{Constants.ResponsePacketEndToken}";
            }
        }

        public short ID => (short)ParserID.Operator;
    }
}
