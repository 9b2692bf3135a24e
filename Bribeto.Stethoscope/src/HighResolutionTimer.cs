using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// Measures elapsed time with the Windows performance counter; construction throws if the
	/// counter is unavailable.
	/// </summary>
	public class HighResolutionTimer {
		private long startTime;
		private long stopTime;
		private long freq;

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);

		public HighResolutionTimer() {
			startTime = 0;
			stopTime = 0;
			freq = 0;

			if (!QueryPerformanceFrequency(out freq)) {
				throw new Win32Exception();
			}
		}

		public static HighResolutionTimer StartNew() {
			HighResolutionTimer timer = new HighResolutionTimer();
			timer.Start();
			return timer;
		}

		public long Start() {
			stopTime = 0;
			QueryPerformanceCounter(out startTime);

			return startTime;
		}

		public TimeSpan Stop() {
			QueryPerformanceCounter(out stopTime);

			return Duration;
		}

		/// <summary>
		/// While running (stopTime still 0) this reads the counter live; the fraction is truncated
		/// to whole milliseconds, e.g. 2.3456 s gives 2 s 345 ms.
		/// </summary>
		public TimeSpan Duration {
			get {
				double timespan;

				if (stopTime != 0) {
					timespan = (double)(stopTime - startTime) / freq;
				} else {
					long temp;
					QueryPerformanceCounter(out temp);
					timespan = (double)(temp - startTime) / freq;
				}

				int seconds = (int)Math.Floor(timespan);
				var ms = (int)((timespan - seconds) * 1000);

				return new TimeSpan(0, 0, 0, seconds, ms);
			}
		}

		/// <summary>
		/// Re-queries the counter frequency on each read and stores it in freq.
		/// </summary>
		public long Frequency {
			get {
				QueryPerformanceFrequency(out freq);
				return freq;
			}
		}
	}
}
