using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Serial protocol shared by the TR devices: recording reads whatever the port sends, playback
	/// writes the stream back to the port.
	/// </summary>
	public abstract class TrBase : Stethoscope {
		protected SerialPort Serial;
		protected readonly byte[] Buffer = new byte[4096];
		protected MemoryStream RecordingStream;
		protected bool CancelPlaying;
		protected string _name;
		protected string _description;
		protected string _manufacturer;
		protected string _serialNumber;
		private bool _isPlaying;
		private Stream _stream;

		public override bool Close() {
			if (Serial != null && Serial.IsOpen) {
				Serial.Close();
				Serial.Dispose();
			}
			return true;
		}

		public override void Dispose() {
			CancelPlaying = true;
		}

		/// <summary>
		/// Incoming bytes mean the device is transmitting, so playback is refused in that case; an
		/// empty or unreadable stream returns silently after opening and closing the port.
		/// </summary>
		public override void BeginPlayback(Stream stream, long startPosition) {
			if (!Open()) {
				throw new DeviceException("Unable to open serial port", Description, Port);
			}

			// Nothing to play...
			if (stream == null || stream.Length == 0 || !stream.CanRead) {
				Close();
				return;
			}

			if (FlushAndCheckForData()) {
				Close();
				throw new PlaybackException("Unable to playback stethoscope data when its in transmit mode.  Please unplug the chest piece and try again.");
			}

			var thread = new Thread(DoPlaybackAsync);
			thread.Start(new ThreadDataContainer(stream, startPosition));
			thread.Name = "ASync playback thread";
		}

		public override void EndPlayback() {
			if (State == StethoscopeState.Playback) {
				CancelPlaying = true;
				OnStateChanged(StethoscopeState.Listening);
				Close();
			}
		}

		/// <summary>
		/// A second playback thread returns at once while one is running; the lock on Buffer keeps
		/// playback and recording from sharing the buffer.
		/// </summary>
		private void DoPlaybackAsync(object container) {
			if (_isPlaying) {
				return;
			}

			_isPlaying = true;

			var threadContainer = container as ThreadDataContainer;
			if (threadContainer == null) return;

			_stream = threadContainer.Stream;
			if (_stream == null) return;

			var offset = threadContainer.Offset;

			// reset the cancel playing variable, we want to start playink...
			CancelPlaying = false;
			lock (Buffer.SyncRoot) {
				OnStateChanged(StethoscopeState.Playback);

				_stream.Seek(offset, SeekOrigin.Begin);

				int bytesRead;
				// Writes in 16-byte chunks so cancellation and position changes take effect
				// quickly.
				while ((bytesRead = _stream.Read(Buffer, 0, 16)) > 0) {
					try {
						if (CancelPlaying) {
							CancelPlaying = false;
							break;
						}

						Serial.Write(Buffer, 0, bytesRead);
						OnPlaybackPositionChanged(new PlaybackPositionChangedEventArgs(_stream.Length, _stream.Position));
					} catch (Exception) {
						EndPlayback();
						break;
					}
				}
			}
			_isPlaying = false;
			EndPlayback();
		}

		/// <summary>
		/// Moves the stream the playback loop reads from; negative offsets clamp to the start.
		/// </summary>
		public override void ChangePlaybackPosition(long offset) {
			if (_stream == null) return;

			if (offset < 0)
				offset = 0;

			_stream.Seek(offset, SeekOrigin.Begin);
		}

		/// <summary>
		/// Recording needs the device to be sending; silence on the port means the chest piece is
		/// in receive mode.
		/// </summary>
		public override void BeginRecording() {
			//If we're playing (listening) then stop it and record instead...
			if (State == StethoscopeState.Playback) {
				EndPlayback();
			}

			if (!Open()) {
				throw new DeviceException("Unable to open serial port", Description, Port);
			}

			// if there was no data, then notify the user.
			if (!FlushAndCheckForData()) {
				Close();
				throw new RecordException("Unable to record data from stetoscope when its in receive mode. Please plugin the chest piece and try again.");
			}

			OnStateChanged(StethoscopeState.Recording);
			RecordingStream = new MemoryStream();
			StartTimer();
			Serial.DataReceived += recording_DataReceived;
		}

		/// <summary>
		/// Drains the port for about 50 ms, then waits 50 ms more; any bytes arriving afterwards
		/// mean the device is actively transmitting.
		/// </summary>
		private bool FlushAndCheckForData() {
			// We can't record if this is plugged in such that it wants to play data vs. record    //
			Serial.BaseStream.Flush();
			for (var i = 0; i < 5; i++) {
				Thread.Sleep(10);
				Serial.ReadExisting();
			}
			Thread.Sleep(50);
			return Serial.BytesToRead != 0;
		}

		/// <summary>
		/// Unsubscribes before rewinding so no late data lands after position 0 is set; the stream
		/// is handed to listeners, not disposed.
		/// </summary>
		public override void EndRecording() {
			OnStateChanged(StethoscopeState.Idle);
			Serial.DataReceived -= recording_DataReceived;
			RecordingStream.Seek(0, SeekOrigin.Begin);

			TimeSpan length = StopTimer();

			// Fire of the CaptureEvent to whomever is interested in a recording being readily available
			var args = new CaptureEventArgs(RecordingStream, "application/x-stethoscope-tht", _description, length);
			OnCaptureEvent(args);

			Close();
		}

		/// <summary>
		/// Ignores end-of-file notifications and data arriving outside Recording state.
		/// </summary>
		private void recording_DataReceived(object sender, SerialDataReceivedEventArgs e) {
			if (e.EventType != SerialData.Chars || State != StethoscopeState.Recording) return;

			lock (Buffer.SyncRoot) {
				int bytesRead = Serial.Read(Buffer, 0, Buffer.Length);
				byte[] databuffer = CopyByteArray(Buffer, bytesRead);

				// raise the "DataReceived" event so any callers would be able to implement graphs or
				// some other way to visualize the data being transmitted from the device.
				OnDataReceived(new DataReceivedEventArgs(databuffer));
				RecordingStream.Write(Buffer, 0, bytesRead);
			}
		}

		/// <summary>
		/// Gives listeners their own copy so later reads into Buffer do not change it.
		/// </summary>
		private static byte[] CopyByteArray(byte[] buffer, int bytesToCopy) {
			var newBuffer = new byte[bytesToCopy];
			lock (buffer.SyncRoot) {
				for (int i = 0; i < bytesToCopy; i++) {
					newBuffer[i] = buffer[i];
				}
			}
			return newBuffer;
		}

		/// <summary>
		/// All TR devices use 8 data bits, no parity, one stop bit and no handshake; failures are
		/// traced and reported as false, leaving Serial null.
		/// </summary>
		protected bool OpenPort(int speed) {
			// if the current serial port isn't null and its open, close it.
			if (Serial != null && Serial.IsOpen) {
				Serial.Close();
			}

			try {
				Serial = new SerialPort {
					Handshake = Handshake.None,
					DataBits = 8,
					Parity = Parity.None,
					StopBits = StopBits.One,
					PortName = Port,
					BaudRate = speed,
					ParityReplace = 0
				};
				Serial.Open();
			} catch (Exception ex) {
				if (Serial != null) {
					Serial.Close();
					Serial.Dispose();
				}
				Serial = null;
				Trace.WriteLine(string.Format("Unable to open serial port {0} for device {1}. An exception of type {2}, with an error message '{3}' has occurred.", Port, Description, ex.GetType(), ex.Message));
				return false;
			}

			// give the port some amount of time to initialize itself.
			Thread.Sleep(150);
			return true;
		}

		public string Name {
			[DebuggerStepThrough]
			get { return _name; }
			protected set { _name = value; }
		}

		public string Description {
			[DebuggerStepThrough]
			get { return _description; }
			protected set { _description = value; }
		}

		public string Manufacturer {
			[DebuggerStepThrough]
			get { return _manufacturer; }
			protected set { _manufacturer = value; }
		}

		public string SerialNumber {
			[DebuggerStepThrough]
			get { return _serialNumber; }
			protected set { _serialNumber = value; }
		}

		private class ThreadDataContainer {
			public readonly Stream Stream;
			public readonly long Offset;

			public ThreadDataContainer(Stream stream, long offset) {
				Stream = stream;
				Offset = offset;
			}
		}
	}
}
