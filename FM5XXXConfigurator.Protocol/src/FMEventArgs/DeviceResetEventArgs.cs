/*
 * Event payload describing a device after reset: code version string, port name, security state,
 * whether login is required and a login counter. All five values go through the constructor and
 * are exposed through read-only properties.
 */
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class DeviceResetEventArgs : EventArgs
	{
		private string _codeVersion;
		private string _portName;
		private SecurityState _security;
		private bool _loginRequired;
		/// <summary>
		/// Held as a byte, so the counter ranges from 0 to 255.
		/// </summary>
		private byte _loginCounter;

		public DeviceResetEventArgs(string codeVersion, string portName, SecurityState security, bool loginRequired, byte loginCounter)
		{
			_codeVersion = codeVersion;
			_portName = portName;
			_security = security;
			_loginRequired = loginRequired;
			_loginCounter = loginCounter;
		}

		public string CodeVersion
		{
			get { return _codeVersion; }
		}

		public string PortName
		{
			get { return _portName; }
		}

		public bool LoginRequired
		{
			get { return _loginRequired; }
		}

		public byte LoginCounter
		{
			get { return _loginCounter; }
		}

		public SecurityState Security { get { return _security; } }
	}
}
