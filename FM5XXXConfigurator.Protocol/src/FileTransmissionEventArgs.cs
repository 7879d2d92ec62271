/*
 * Progress event for file transmission that stores a TransmissionState as the base class's user
 * state.
 */
using System.ComponentModel;

namespace FM5XXXConfigurator.Protocol
{
	public class FileTransmissionEventArgs : ProgressChangedEventArgs
	{
		#region CONSTRUCTORS

		public FileTransmissionEventArgs(int progressPercentage, TransmissionState state)
			: base(progressPercentage, state)
		{ }

		#endregion

		#region PROPERTIES

		/// <summary>
		/// Hides the base object-typed UserState. The constructor only ever stores a
		/// TransmissionState there, so this cast back from object holds.
		/// </summary>
		public TransmissionState UserState
		{
			get { return (TransmissionState)base.UserState; }
		}

		#endregion
	}
}
