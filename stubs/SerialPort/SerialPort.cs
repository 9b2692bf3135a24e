// Stand-in for System.IO.Ports.SerialPort under Mono on Linux, where ParityReplace is not
// implemented and a pseudo-terminal can't be opened. It holds only what TrBase calls: the port
// name is opened as a device file, a background thread reads it into a buffer, and writes take
// the time that the bytes need at BaudRate. Compiled into the library only off Windows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports {
	public delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

	public class SerialDataReceivedEventArgs : EventArgs {
		public SerialDataReceivedEventArgs(SerialData eventType) {
			EventType = eventType;
		}

		public SerialData EventType { get; private set; }
	}

	public class SerialPort : IDisposable {
		private readonly List<byte> _received = new List<byte>();
		private FileStream _stream;
		private Thread _reader;
		private volatile bool _isOpen;

		public SerialPort() {
			BaudRate = 9600;
		}

		public Handshake Handshake { get; set; }
		public int DataBits { get; set; }
		public Parity Parity { get; set; }
		public StopBits StopBits { get; set; }
		public string PortName { get; set; }
		public int BaudRate { get; set; }
		public byte ParityReplace { get; set; }

		public bool IsOpen {
			get { return _isOpen; }
		}

		public Stream BaseStream {
			get { return _stream; }
		}

		public int BytesToRead {
			get {
				lock (_received) {
					return _received.Count;
				}
			}
		}

		public event SerialDataReceivedEventHandler DataReceived;

		public void Open() {
			_stream = new FileStream(PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
			_isOpen = true;
			_reader = new Thread(ReadPort) { IsBackground = true, Name = "Serial port reader " + PortName };
			_reader.Start();
		}

		public void Close() {
			if (!_isOpen) {
				return;
			}
			_isOpen = false;
			if (_reader != Thread.CurrentThread) {
				_reader.Join();
			}
			_stream.Dispose();
			lock (_received) {
				Monitor.PulseAll(_received);
			}
		}

		public void Dispose() {
			Close();
		}

		public void Write(byte[] buffer, int offset, int count) {
			if (!_isOpen) {
				throw new InvalidOperationException("The port is closed.");
			}
			_stream.Write(buffer, offset, count);
			_stream.Flush();
			// Ten bits a byte: start bit, eight data bits and the stop bit.
			Thread.Sleep(TimeSpan.FromTicks(count * 10L * TimeSpan.TicksPerSecond / BaudRate));
		}

		/// <summary>
		/// Waits, as the real port does, until at least one byte has arrived.
		/// </summary>
		public int Read(byte[] buffer, int offset, int count) {
			lock (_received) {
				while (_received.Count == 0) {
					if (!_isOpen) {
						throw new InvalidOperationException("The port is closed.");
					}
					Monitor.Wait(_received);
				}
				int taken = Math.Min(count, _received.Count);
				_received.CopyTo(0, buffer, offset, taken);
				_received.RemoveRange(0, taken);
				return taken;
			}
		}

		public string ReadExisting() {
			lock (_received) {
				string text = Encoding.ASCII.GetString(_received.ToArray());
				_received.Clear();
				return text;
			}
		}

		private void ReadPort() {
			var chunk = new byte[4096];
			var poll = new PollFd { Fd = (int)_stream.SafeFileHandle.DangerousGetHandle(), Events = PollIn };
			while (_isOpen) {
				// Less than zero is an interrupted wait; readiness without data is a hang-up.
				int ready = Poll(ref poll, 1, 50);
				if (ready <= 0) {
					continue;
				}
				int read = 0;
				try {
					if ((poll.Revents & PollIn) != 0) {
						read = _stream.Read(chunk, 0, chunk.Length);
					}
				} catch (IOException) {
					// The device has gone away.
				}
				if (read <= 0) {
					break;
				}
				lock (_received) {
					_received.AddRange(new ArraySegment<byte>(chunk, 0, read));
					Monitor.PulseAll(_received);
				}
				SerialDataReceivedEventHandler handler = DataReceived;
				if (handler != null) {
					handler(this, new SerialDataReceivedEventArgs(SerialData.Chars));
				}
			}
		}

		private const short PollIn = 1;

		[StructLayout(LayoutKind.Sequential)]
		private struct PollFd {
			public int Fd;
			public short Events;
			public short Revents;
		}

		[DllImport("libc", EntryPoint = "poll", SetLastError = true)]
		private static extern int Poll(ref PollFd fds, uint count, int timeout);
	}
}
