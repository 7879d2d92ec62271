/*
 * Event payload describing a found device: IMEI, firmware version, security state, login
 * requirement and login count. The parameterless constructor fills neutral defaults: an empty
 * IMEI, a new FirmwareVersion, SecurityState.UNDEFINED, no login and a zero count. An instance
 * built that way never has a null IMEI. The other constructor stores the caller's values as given.
 */
using System;
using System;

using FM5XXXConfigurator.Common;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class FM5XXXFoundEventArgs : EventArgs
	{
		string _imei;
		FirmwareVersion _fwVersion;
		SecurityState _securityStatus;
		bool _loginRequired;
		byte _loginCounter;

		public FM5XXXFoundEventArgs()
		{
			_imei = string.Empty;
			_fwVersion = new FirmwareVersion();
			_securityStatus = SecurityState.UNDEFINED;
			_loginRequired = false;
			_loginCounter = 0;
		}

		public FM5XXXFoundEventArgs(string imei, FirmwareVersion fwversion, SecurityState securityStatus, bool loginRequired, byte loginCounter)
		{
			_imei = imei;
			_fwVersion = fwversion;
			_securityStatus = securityStatus;
			_loginRequired = loginRequired;
			_loginCounter = loginCounter;
		}

		public string IMEI
		{
			get { return _imei; }
		}

		public FirmwareVersion FirmwareVersion
		{
			get { return _fwVersion; }
		}

		public SecurityState SecuritySatus
		{
			get { return _securityStatus; }
		}

		public bool LoginRequired
		{
			get { return _loginRequired; }
		}

		public byte LoginCount
		{
			get { return _loginCounter; }
		}
	}
}
