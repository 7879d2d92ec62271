/*
 * Carries a profile number as an event payload; the value is fixed at construction and only read
 * afterwards.
 */
using System;
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class ActualProfileReceivedEventArgs : EventArgs
	{
		private int _profileNr;

		public ActualProfileReceivedEventArgs(int profileNr)
		{
			_profileNr = profileNr;
		}

		public int ProfileNr
		{
			get { return _profileNr; }
		}


	}
}
