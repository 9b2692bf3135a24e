/*
 * Checks the recording file format and the StethoscopeInfo rules: a StethoscopeBlob written to a
 * file reads back with matching data, stream and info, and LineItem and IsValid decide how a line
 * item renders and when a record is complete.
 */
using System;
using System.IO;
using Xunit;

namespace Bribeto.Stethoscope.Tests
{
	public class RecordingFileTests
	{
		[Fact]
		public void BlobRoundTripsThroughXmlWithDataAndStreamInStep()
		{
			byte[] data = Device.Bytes(300);
			var source = new MemoryStream(data);
			source.Position = 120;
			var blob = new StethoscopeBlob { Stream = source };
			// Data holds the whole stream from the start even though Position is 120, and reading
			// it leaves Position where it was.
			Assert.Equal(data, blob.Data);
			Assert.Equal(120, source.Position);

			var info = new StethoscopeInfo
			{
				System = new StethoscopeInfo.LineItem("Lungs", null),
				ChestPieceLocation = new StethoscopeInfo.LineItem("PosteriorLeftUpper", null),
				PatientPosition = new StethoscopeInfo.LineItem("Standing", null),
				Technique = new StethoscopeInfo.LineItem("Other", "Counting aloud"),
				OtherInfo = "follow-up",
				Recording = new StethoscopeInfo.RecordingInfo(new TimeSpan(0, 1, 5), new DateTime(2026, 3, 4, 5, 6, 7), "10")
			};
			string path = Device.WriteRecording(data, info);

			StethoscopeBlob read;
			using (var file = File.OpenRead(path))
			{
				read = SerializationHelper.XmlDeserialize<StethoscopeBlob>(file);
			}
			Assert.Equal(data, read.Data);
			var copy = new MemoryStream();
			// The deserialized blob's Stream yields the same bytes as Data, so the two stay in
			// step.
			read.Stream.CopyTo(copy);
			Assert.Equal(data, copy.ToArray());
			// A Technique of Other renders its free text, not the word Other.
			Assert.Equal("Counting aloud", read.Info.Technique.ToString());
			Assert.Equal("PosteriorLeftUpper", read.Info.ChestPieceLocation.ToString());
			// Length comes back as text: TimeSpan(0, 1, 5), one minute five seconds, reads
			// "00:01:05".
			Assert.Equal("00:01:05", read.Info.Recording.Length);
			Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), read.Info.Recording.Date);
			Assert.True(read.Info.IsValid());
		}

		[Fact]
		public void LineItemKeepsTheFreeTextOnlyForOther()
		{
			Assert.Equal("Heart", new StethoscopeInfo.LineItem("Heart", "ignored").ToString());
			// For any key but Other the free text is dropped; a null key falls back to the text.
			Assert.Null(new StethoscopeInfo.LineItem("Heart", "ignored").Other);
			Assert.Equal("typed", new StethoscopeInfo.LineItem("Other", "typed").ToString());
			Assert.Equal("typed", new StethoscopeInfo.LineItem(null, "typed").ToString());
		}

		[Fact]
		public void InfoIsValidOnlyWhenEveryLineItemRendersText()
		{
			Func<StethoscopeInfo> complete = () => new StethoscopeInfo
			{
				System = new StethoscopeInfo.LineItem("Heart", null),
				ChestPieceLocation = new StethoscopeInfo.LineItem("HeartApex", null),
				PatientPosition = new StethoscopeInfo.LineItem("Supine", null),
				Technique = new StethoscopeInfo.LineItem("Valsalva", null)
			};
			Assert.True(complete().IsValid());

			StethoscopeInfo info = complete();
			info.PatientPosition = null;
			// Every line item must exist and render non-empty text, so a null item, Other with
			// empty text and an empty key each fail.
			Assert.False(info.IsValid());

			info = complete();
			info.Technique = new StethoscopeInfo.LineItem("Other", "");
			Assert.False(info.IsValid());

			info = complete();
			info.System = new StethoscopeInfo.LineItem("", null);
			Assert.False(info.IsValid());
		}
	}
}
