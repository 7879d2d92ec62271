/*
 * Event payload naming a port, stored at construction and exposed read-only as PortName.
 */
using System;
using System;

using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class PortCrashEventArgs : EventArgs
	{
		private string _portName;

		public PortCrashEventArgs(string portName)
		{
			_portName = portName;
		}

		public string PortName { get { return _portName; } }
	}
}
