using System;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Data is a fresh copy per event, so handlers may keep it.
	/// </summary>
	public class DataReceivedEventArgs : EventArgs {
		public byte[] Data;

		public DataReceivedEventArgs(byte[] buffer) {
			Data = buffer;
		}
	}
}
