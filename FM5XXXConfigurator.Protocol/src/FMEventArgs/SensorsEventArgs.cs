/*
 * Event payload wrapping an array of sensor strings; the same array is returned, so callers share
 * it.
 */
using System;
using System;
using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class SensorsEventArgs : EventArgs
	{
		private string[] _sensors;

		public SensorsEventArgs(string[] sensors)
		{
			_sensors = sensors;
		}

		public string[] Sensors
		{
			get { return _sensors; }
		}
	}
}
