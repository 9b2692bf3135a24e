using System;
using System.IO.Ports;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Class provides access to RNK TR-1/EF stethoscope mainboard.
	/// </summary>
	public class Tr1Ef : TrBase, IDisposable {
		private static Tr1Ef _instance;

		private static readonly object Locker = new object();

		private Tr1Ef(string portName) {
			Port = portName;

			Manufacturer = "RNK Products";
			Description = "TR-1/EF";
		}

		/// <summary>
		/// One shared instance; asking for a different port disposes the old one and builds a new
		/// one on that port.
		/// </summary>
		protected internal static Stethoscope CreateInstance(string port) {
			// only 1 tr-1/ef device is needed.  If the caller wants a new
			// port to be used then null out the existing instance and create
			// a new one.
			if (_instance != null && _instance.Port != port) {
				lock (Locker) {
					if (_instance != null) {
						_instance.Dispose();
						_instance = null;
					}
				}
			}

			//if we don't have an instance we need to create one
			if (_instance == null) {
				lock (Locker) {
					if (_instance == null) {
						_instance = new Tr1Ef(port);
					}
				}
			}
			return _instance;
		}

		/// <summary>
		/// Availability is only known after the port actually opens at 19200 baud.
		/// </summary>
		public override bool Open() {
			IsAvailable = OpenPort(19200);
			return IsAvailable;
		}

		public override void Dispose() {
			base.Dispose();
			if (Serial != null) {
				Serial.Close();
			}
			base.Dispose();
		}
	}
}
