/*
 * Event payload wrapping a single code string that is supplied at construction and only read
 * afterwards.
 */
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class CodeEventArgs : EventArgs
	{
		private string _code;

		public CodeEventArgs( string code )
		{
			_code = code;
		}

		public string Code
		{
			get { return _code; }
		}
	}
}
