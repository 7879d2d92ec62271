/*
 * Event payload for one block of records data: a success flag, the raw bytes and the block number.
 * The byte array is stored and returned by reference, so it is not copied.
 */
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class RecordsDataReceivedEventArgs : EventArgs
	{
		private bool _success;
		private byte[] _data;
		private int _blockNumber;

		public RecordsDataReceivedEventArgs(bool success, byte[] data, int blockNumber)
		{
			_success = success;
			_data = data;
			_blockNumber = blockNumber;
		}

		public bool Success
		{
			get { return _success; }
		}

		public byte[] Data
		{
			get { return _data; }
		}

		public int DataBlockNumber
		{
			get { return _blockNumber; }
		}
	}
}
