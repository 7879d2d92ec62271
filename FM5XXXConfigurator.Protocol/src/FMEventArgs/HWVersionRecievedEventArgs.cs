/*
 * Event payload holding a hardware version string, stored at construction and exposed read-only as
 * HardwareVersion.
 */
using System;
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class HWVersionRecievedEventArgs : EventArgs
	{
		string _hwVersion;

		public HWVersionRecievedEventArgs(string hardwareVersion)
		{
			_hwVersion = hardwareVersion;
		}

		public string HardwareVersion { get { return _hwVersion; } }
	}
}
