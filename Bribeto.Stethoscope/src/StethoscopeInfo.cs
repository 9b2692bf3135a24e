using System;
using System.Diagnostics;

namespace Bribeto.Stethoscope {
	[Serializable]
	public class StethoscopeInfo {
		public LineItem System { get; set; }
		public LineItem ChestPieceLocation { get; set; }
		public LineItem PatientPosition { get; set; }
		public LineItem Technique { get; set; }
		public string OtherInfo { get; set; }
		public RecordingInfo Recording { get; set; }

		/// <summary>
		/// Every line item must be present and render a non-empty string; OtherInfo and Recording
		/// are optional.
		/// </summary>
		public bool IsValid() {
			return System != null && !String.IsNullOrEmpty(System.ToString()) &&
				   ChestPieceLocation != null && !String.IsNullOrEmpty(ChestPieceLocation.ToString()) &&
				   PatientPosition != null && !String.IsNullOrEmpty(PatientPosition.ToString()) &&
				   Technique != null && !String.IsNullOrEmpty(Technique.ToString());
		}

		[Serializable]
		[DebuggerDisplay("Value: {Value}, Other: {Other}")]
		public class LineItem {
			public string Value { get; set; }
			public string Other { get; set; }

			public LineItem() {
			}

			/// <summary>
			/// Other is kept only when Value is "Other" or null, so ToString shows the free text
			/// just in that case.
			/// </summary>
			public LineItem(string value, string other) {
				Value = value;
				if (Value == "Other" || Value == null) {
					Other = other;
				}
			}

			public override string ToString() {
				if (Value == "Other" || Value == null) return Other;
				return Value;
			}
		}

		[Serializable]
		[DebuggerDisplay("Length: {Length}, Date: {Date}, Interval: {Interval}")]
		public class RecordingInfo {
			/*
			 * Length in minutes and seconds of the recording
			 */

			public string Length { get; set; }
			/*
			 * Date the recording was created
			 */
			public DateTime Date { get; set; }

			/*
			 * Minutes between the start of recordings (if running multiple recordings)
			 */
			public string Interval { get; set; }

			public RecordingInfo() {
			}

			/// <summary>
			/// Length is stored as TimeSpan text, e.g. 1 min 5 s becomes "00:01:05".
			/// </summary>
			public RecordingInfo(TimeSpan length, DateTime date, string interval) {
				Length = length.ToString();
				Date = date;
				Interval = interval;
			}
		}
	}
}
