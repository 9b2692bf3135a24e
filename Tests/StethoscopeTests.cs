/*
 * Drives the TR-1/EF, made by Stethoscope.Create, against a Device on a port: playback from an
 * offset, moving and stopping it, recording what the device sends, and the exceptions for a
 * missing port or a device in the wrong mode. Handlers collect the events, and each test waits
 * with Device.WaitUntil or a fixed sleep before asserting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Bribeto.Stethoscope.Tests
{
	/// <summary>
	/// The TR-1/EF against the stethoscope-device stand-in.
	/// </summary>
	public class StethoscopeTests
	{
		[Fact]
		public void CreateKnowsTheTr1EfInAnyCaseAndNothingElse()
		{
			// The key is matched regardless of case; an unknown key gives null rather than
			// throwing.
			Stethoscope stethoscope = Stethoscope.Create("tR1eF", "/dev/ttyS9");
			Assert.IsType<Tr1Ef>(stethoscope);
			Assert.Equal("/dev/ttyS9", stethoscope.Port);
			Assert.Null(Stethoscope.Create("TR2", "/dev/ttyS9"));
		}

		[Fact]
		public void PlaybackSendsTheStreamFromTheStartPositionAndEndsListening()
		{
			byte[] data = Device.Bytes(1000);
			using (var device = new Device())
			{
				Stethoscope stethoscope = Stethoscope.Create("TR1EF", device.Port);
				var states = new List<StethoscopeState>();
				long position = 0;
				stethoscope.StateChanged += (sender, e) => states.Add(e.NewState);
				stethoscope.PlaybackPositionChanged += (sender, e) => position = e.Position;

				stethoscope.BeginPlayback(new MemoryStream(data), 200);

				Device.WaitUntil(() => states.Contains(StethoscopeState.Listening));
				// Playback raises Playback, then Listening once the stream is used up, with no
				// other state in between.
				Assert.Equal(new[] { StethoscopeState.Playback, StethoscopeState.Listening }, states.ToArray());
				// Position is an offset in the stream, not a count of bytes sent: starting at 200
				// it ends at 1000, while only 800 bytes go out.
				Assert.Equal(1000, position);
				Assert.Equal(Device.Slice(data, 200, 1000), device.Received);
			}
		}

		[Fact]
		public void PlaybackMovesWithChangePlaybackPositionAndStopsAtEndPlayback()
		{
			byte[] data = Device.Bytes(20000);
			using (var device = new Device())
			{
				Stethoscope stethoscope = Stethoscope.Create("TR1EF", device.Port);
				stethoscope.PlaybackPositionChanged += (sender, e) =>
				{
					// Relies on a position report landing exactly on 64; the jump is made from
					// inside the handler while playback runs.
					if (e.Position == 64)
					{
						stethoscope.ChangePlaybackPosition(5000);
					}
				};

				stethoscope.BeginPlayback(new MemoryStream(data), 0);
				Device.WaitUntil(() => device.Received.Length > 300);
				stethoscope.EndPlayback();
				// EndPlayback is back in Listening before it returns; the two reads 200 ms apart
				// then show that nothing more is sent.
				Assert.Equal(StethoscopeState.Listening, stethoscope.State);
				Thread.Sleep(200);

				byte[] received = device.Received;
				Thread.Sleep(200);
				Assert.Equal(received.Length, device.Received.Length);
				Assert.True(received.Length < 2000);
				// Example: if 320 bytes arrived, they are data[0..64] followed by
				// data[5000..5256].
				Assert.Equal(Device.Join(Device.Slice(data, 0, 64), Device.Slice(data, 5000, 5000 + received.Length - 64)), received);
			}
		}

		[Fact]
		public void PlaybackNeedsAnOpenPortAndADeviceThatIsNotTransmitting()
		{
			using (var device = new Device(new byte[] { 1, 2, 3 }))
			{
				// A device that is already sending bytes refuses playback with PlaybackException.
				Assert.Throws<PlaybackException>(() => Stethoscope.Create("TR1EF", device.Port).BeginPlayback(new MemoryStream(new byte[10]), 0));
			}
			string nowhere = Path.Combine(Device.Root, "no-device");
			// A port that does not exist gives DeviceException carrying the display name and the
			// port.
			var error = Assert.Throws<DeviceException>(() => Stethoscope.Create("TR1EF", nowhere).BeginPlayback(new MemoryStream(new byte[10]), 0));
			Assert.Equal("TR-1/EF", error.Device);
			Assert.Equal(nowhere, error.Port);
		}

		[Fact]
		public void RecordingCapturesWhatTheDeviceSends()
		{
			byte[] pattern = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
			using (var device = new Device(pattern))
			{
				Stethoscope stethoscope = Stethoscope.Create("TR1EF", device.Port);
				var received = new MemoryStream();
				CaptureEventArgs capture = null;
				stethoscope.DataReceived += (sender, e) => received.Write(e.Data, 0, e.Data.Length);
				stethoscope.CaptureEvent += (sender, e) => capture = e;

				stethoscope.BeginRecording();
				Assert.Equal(StethoscopeState.Recording, stethoscope.State);
				Thread.Sleep(1200);
				stethoscope.EndRecording();

				Assert.Equal(StethoscopeState.Idle, stethoscope.State);
				Assert.Equal("application/x-stethoscope-tht", capture.MimeType);
				Assert.Equal("TR-1/EF", capture.Device);
				Assert.True(capture.Length >= TimeSpan.FromSeconds(1), capture.Length.ToString());
				byte[] recorded = new BinaryReader(capture.Stream).ReadBytes((int)capture.Stream.Length);
				Assert.Equal(received.ToArray(), recorded);
				// At 19200 baud the device sends 1920 bytes a second, in order.
				Assert.InRange(recorded.Length, 1500, 3500);
				// 1.2 s of sleep at 1920 bytes a second is about 2304 bytes; each byte must be one
				// more than the last, and the byte cast wraps 255 to 0.
				for (int i = 1; i < recorded.Length; i++)
				{
					Assert.Equal((byte)(recorded[i - 1] + 1), recorded[i]);
				}
			}
		}

		[Fact]
		public void RecordingNeedsADeviceThatTransmits()
		{
			using (var device = new Device())
			{
				// Recording needs incoming data, so a device that sends nothing gives
				// RecordException.
				Assert.Throws<RecordException>(() => Stethoscope.Create("TR1EF", device.Port).BeginRecording());
			}
		}
	}
}
