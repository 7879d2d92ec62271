/*
 * Event payload carrying a flash manufacturer string, set once in the constructor and read through
 * FlashManufacturer.
 */
using System;
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class FlashManRecievedEventArgs : EventArgs
	{
		string _flashMan;

		public FlashManRecievedEventArgs(string flashMan)
		{
			_flashMan = flashMan;
		}

		public string FlashManufacturer
		{ get { return _flashMan; } }
	}
}
