/*
 * Event payload pairing a success flag with a list of CAN data strings, both set once in the
 * constructor.
 */
using System;
using System.Collections.Generic;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class CanDataReceivedEventArgs : EventArgs
	{
		public CanDataReceivedEventArgs(bool success, IList<string> canData)
		{
			Success = success;
			CanData = canData;
		}

		public bool Success { get; private set; }
		public IList<string> CanData { get; private set; }
	}
}
