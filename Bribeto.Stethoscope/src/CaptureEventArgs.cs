using System;
using System.IO;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Carries a finished recording; the parameterless form leaves Stream null and Length zero.
	/// </summary>
	public class CaptureEventArgs : EventArgs {
		public CaptureEventArgs() {
			Stream = null;
			MimeType = string.Empty;
			Device = string.Empty;
		}

		public CaptureEventArgs(Stream stream, string mimeType, string device, TimeSpan length) {
			Stream = stream;
			MimeType = mimeType;
			Device = device;
			Length = length;
		}
		public Stream Stream { get; protected set; }
		public string MimeType { get; protected set; }
		public string Device { get; protected set; }
		public TimeSpan Length { get; protected set; }
	}
}
