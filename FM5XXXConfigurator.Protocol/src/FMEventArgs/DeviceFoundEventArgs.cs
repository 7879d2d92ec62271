/*
 * Event payload reporting whether a device was found and on which port name, both fixed at
 * construction.
 */
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class DeviceFoundEventArgs : EventArgs
	{
		private bool _found;
		private string _portName;

		public DeviceFoundEventArgs(bool found, string portName)
		{
			_found = found;
			_portName = portName;
		}

		public bool Found
		{
			get { return _found; }
		}

		public string PortName
		{
			get { return _portName; }
		}
	}
}
