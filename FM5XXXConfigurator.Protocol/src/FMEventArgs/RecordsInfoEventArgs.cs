/*
 * Event payload with an IMEI string, a flash type string and a count of data blocks, all set in
 * the constructor. The flash type is exposed through the lower-case property flashType.
 */
using System;
using System;

namespace FM5XXXConfigurator.Protocol.FMEventArgs
{
	public class RecordsInfoEventArgs : EventArgs
	{
		private string _imei;
		private string _flashType;
		private int _dataBlocks;

		public RecordsInfoEventArgs(string imei, string flashType, int dataBlocks)
		{
			_imei = imei;
			_flashType = flashType;
			_dataBlocks = dataBlocks;
		}

		public string Imei
		{
			get { return _imei; }
		}

		public string flashType
		{
			get { return _flashType; }
		}

		public int DataBlocks
		{
			get { return _dataBlocks; }
		}
	}
}
