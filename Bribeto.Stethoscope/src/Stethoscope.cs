using System;
using System.IO;
using System.IO.Ports;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Base for serial stethoscopes; raises events synchronously on whatever thread changes state
	/// or receives data.
	/// </summary>
	public abstract class Stethoscope : IDisposable {
		private readonly HighResolutionTimer _timer = new HighResolutionTimer();

		public abstract void BeginRecording();

		public abstract void EndRecording();

		public abstract bool Open();

		public abstract bool Close();

		public abstract void BeginPlayback(Stream stream, long startPosition);

		public abstract void EndPlayback();

		public abstract void ChangePlaybackPosition(long offset);

		/// <summary>
		/// Factory method to create an instance of the stethoscope if the device is recognized,
		/// return null otherwise.
		/// </summary>
		/// <param name="device">string name of the device</param>
		/// <param name="port">Name of the port the device is connected to</param>
		public static Stethoscope Create(string device, string port) {
			// Matching ignores case; an unrecognised name yields null rather than an exception.
			switch (device.ToLowerInvariant()) {
				case "tr1ef":
					return Tr1Ef.CreateInstance(port);
				case "trusb":
					return TrUSB.CreateInstance();
			}
			return null;
		}

		/// <summary>
		/// Triggered when capture of data from the device is complete
		/// (recording for instance)
		/// </summary>
		public event EventHandler<CaptureEventArgs> CaptureEvent;

		public event EventHandler<StateChangedEventArgs> StateChanged;

		/// <summary>
		/// Triggered when new data is available from the device (during recording for instance)
		/// </summary>
		public event EventHandler<DataReceivedEventArgs> DataReceived;

		public event EventHandler<PlaybackPositionChangedEventArgs> PlaybackPositionChanged;

		/// <summary>
		/// Tells whether or not the device in question is available for doing things like
		/// playback or record.
		/// </summary>
		public bool IsAvailable { get; protected set; }

		/// <summary>
		/// Current state of the Stethoscope
		/// </summary>
		public StethoscopeState State { get; protected set; }

		/// <summary>
		/// Port name of the physical port the device is plugged into (ex. "COM2")
		/// </summary>
		public string Port { get; protected set; }

		protected void OnCaptureEvent(CaptureEventArgs e) {
			if (CaptureEvent != null) {
				CaptureEvent(this, e);
			}
		}

		/// <summary>
		/// The old state must be read into the args before State is assigned, or OldState would
		/// equal NewState.
		/// </summary>
		protected void OnStateChanged(StethoscopeState newState) {
			var e = new StateChangedEventArgs(State, newState);
			State = newState;
			if (StateChanged != null) {
				StateChanged(this, e);
			}
		}

		protected void OnDataReceived(DataReceivedEventArgs args) {
			if (DataReceived != null) {
				DataReceived(this, args);
			}
		}

		protected void OnPlaybackPositionChanged(PlaybackPositionChangedEventArgs args) {
			if (PlaybackPositionChanged != null) {
				PlaybackPositionChanged(this, args);
			}
		}

		/// <summary>
		/// Clean up
		/// </summary>
		public abstract void Dispose();

		/// <summary>
		/// One timer per device, so overlapping recordings would share and reset it.
		/// </summary>
		protected void StartTimer() {
			_timer.Start();
		}

		protected TimeSpan StopTimer() {
			return _timer.Stop();
		}
	}
}
