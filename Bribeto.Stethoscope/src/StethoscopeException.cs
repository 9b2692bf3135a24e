using System;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Message returns the stored text, so the one-argument constructor still reports it.
	/// </summary>
	public class StethoscopeException : Exception {
		private string _message;

		public StethoscopeException(string message) {
			_message = message;
		}

		public StethoscopeException(string message, string device, string port)
			: base(message) {
			_message = message;
			Device = device;
			Port = port;
		}

		public override string Message {
			get { return _message; }
		}

		public string Device { get; private set; }
		public string Port { get; private set; }
	}

	public class RecordException : StethoscopeException {
		public RecordException(string message)
			: base(message) {
		}
	}

	public class PlaybackException : StethoscopeException {
		public PlaybackException(string message)
			: base(message) {
		}
	}

	public class DeviceException : StethoscopeException {
		public DeviceException(string message, string device, string port)
			: base(message, device, port) {
		}
	}
}
