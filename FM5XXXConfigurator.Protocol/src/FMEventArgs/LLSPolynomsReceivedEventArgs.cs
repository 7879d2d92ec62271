/*
 * Event payload pairing a DataTable of polynoms with a received flag; the table is kept by
 * reference, so changes made through Polynoms affect the caller's table.
 */
using System;
using System;

using System.Data;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class LLSPolynomsReceivedEventArgs : EventArgs
	{
		DataTable _polynoms;
		bool _received;

		public LLSPolynomsReceivedEventArgs(DataTable polynoms, bool received)
		{
			_polynoms = polynoms;
			_received = received;
		}

		public DataTable Polynoms
		{ get { return _polynoms; } }

		public bool Received
		{ get { return _received; } }
	}
}
