using System;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Both values are byte counts of the playback stream, not time.
	/// </summary>
	public class PlaybackPositionChangedEventArgs : EventArgs {
		public long Length { get; set; }

		public long Position { get; set; }

		public PlaybackPositionChangedEventArgs(long length, long position) {
			Length = length;
			Position = position;
		}
	}
}
