/*
 * Holds pairs of invalid and corrected response strings and renders them as a readable report. The
 * constructor copies the dictionary, so later changes to the caller's dictionary do not alter the
 * report.
 */
using System;
using System.Collections.Generic;

using System.Text.RegularExpressions;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class DataValidatedEventArgs : EventArgs
	{
		Dictionary<string, string> validatedResponses;

		/// <summary>
		/// The greedy name group runs from "P:" up to the last colon, so "P:Speed:5" yields "Speed"
		/// and "P:A:B:C" yields "A:B"; with no match the name is empty.
		/// </summary>
		Regex responseNameRegex = new Regex(@"P:(?<name>.*):.*$", RegexOptions.Compiled | RegexOptions.CultureInvariant);

		public DataValidatedEventArgs(Dictionary<string, string> validatedResponses)
		{
			this.validatedResponses = new Dictionary<string, string>(validatedResponses);
		}

		public override string ToString()
		{
			string retString = string.Empty;

			foreach (string response in validatedResponses.Keys)
			{
				// Keys are the invalid values and dictionary values the corrected ones; the packet
				// name comes from the corrected value, and carriage returns are stripped before
				// formatting.
				retString += string.Format("PACKET {0}\r\ninvalid value=   {1}\r\ncorrected value= {2}\r\n",
					responseNameRegex.Match(validatedResponses[response]).Groups["name"].Value,
					response.Replace("\r", ""), validatedResponses[response].Replace("\r", ""));
			}

			return retString;
		}
	}
}
