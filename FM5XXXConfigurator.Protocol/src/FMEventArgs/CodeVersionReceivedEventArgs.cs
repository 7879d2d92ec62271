/*
 * Event payload carrying a FirmwareVersion from the Common namespace; the value is set in the
 * constructor and exposed read-only.
 */
using System;
using FM5XXXConfigurator.Common;
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class CodeVersionReceivedEventArgs : EventArgs
	{
		FirmwareVersion _firmwareVersion;

		public CodeVersionReceivedEventArgs(FirmwareVersion firmwareVersion)
		{
			_firmwareVersion = firmwareVersion;
		}

		public FirmwareVersion FirmwareVersion
		{ get { return _firmwareVersion; } }
	}
}
