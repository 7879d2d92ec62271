/*
 * Parses a configuration response string with a shared compiled regex and exposes the captured
 * code and whether it matched. The match runs once in the constructor; Response and IsValid only
 * read its result.
 */
using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.Parsing
{
	public class CodeResponse : IResponsePacket
	{
		#region PUBLIC PROPERTIES

		public string Response
		{
			// Empty when the match failed, so check IsValid first.
			get { return _match.Groups["code"].Value; }
		}

		public bool IsValid
		{
			get { return _match.Success; }
		}

		#endregion

		#region PUBLIC CONSTRUCTORS

		public CodeResponse(string input)
		{
			_match = _codeRegex.Match(input);
		}

		#endregion

		#region PRIVATE FIELDS

		private Match _match;

		#endregion

		/// <summary>
		/// The lazy .{1,24}? takes 1 to 24 characters and leaves an optional trailing hyphen
		/// outside the group before the end token. For example, ":CFG_Gen:AB12-" followed by the
		/// token captures "AB12".
		/// </summary>
		private static readonly Regex _codeRegex = new Regex(@":CFG_Gen:(?<code>.{1,24}?)-?" + Constants.ResponsePacketEndToken, RegexOptions.Compiled | RegexOptions.CultureInvariant);
	}
}
