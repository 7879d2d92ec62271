/*
 * Event payload holding a message text and its MessageStatus in readonly fields. When no status is
 * passed, the constructor defaults it to MessageStatus.INFORMATION.
 */
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class MessageEventArgs : EventArgs
	{
		private readonly string _message;
		private readonly MessageStatus _mStatus;

		public MessageEventArgs(string message, MessageStatus mStatus = MessageStatus.INFORMATION)
		{
			_message = message;
			_mStatus = mStatus;
		}

		public string Message
		{
			get { return _message; }
		}

		public MessageStatus MessageStatus
		{
			get { return _mStatus; }
		}
	}
}
