using System;
using System.IO;
using System.Xml.Serialization;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Only Data is serialized; Stream is rebuilt from Data on first read after deserialization.
	/// </summary>
	[Serializable]
	public class StethoscopeBlob {
		private Stream _stream;

		[XmlIgnore]
		public Stream Stream {
			get {
				if (_stream == null) {
					_stream = new MemoryStream(Data);
				}
				return _stream;
			}
			// Copies the whole stream into Data and restores the caller's position, so the stream
			// must be seekable.
			set {
				_stream = value;
				var tempPosition = _stream.Position;

				//make sure we're at the begining of the stream
				_stream.Seek(0, SeekOrigin.Begin);
				//Resize the Data field
				Data = new byte[_stream.Length];
				//Load the data
				_stream.Read(Data, 0, Data.Length);

				//set the stream back to whatever position we were at
				//when the set was called.
				_stream.Position = tempPosition;
			}
		}

		/// <summary>
		/// Actual byte data comprising the stethoscope sound capture
		/// </summary>
		public byte[] Data { get; set; }

		public StethoscopeInfo Info { get; set; }
	}
}
