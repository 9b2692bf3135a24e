/*
 * Runs the viewer's MainForm, Configure and AboutBox against Device ports and checks saved
 * settings, labels, playback and error messages. Each test saves Settings.Default first, because
 * the shown MainForm builds its _stethoscope from them, and reaches private members such as
 * _stethoscope and LoadFile by name. The last test starts the real executable under mono and
 * drives it with keystrokes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bribeto.Stethoscope.DesktopViewer;
using Bribeto.Stethoscope.DesktopViewer.Properties;
using Xunit;

namespace Bribeto.Stethoscope.Tests
{
	/// <summary>
	/// The viewer's forms on a message loop of their own, against the stand-in devices. A main
	/// window is hidden, never closed: closing it ends the process.
	/// </summary>
	public class ViewerTests
	{
		[Fact]
		public void StartWithNothingConfiguredAsksForConfigurationAndConfigureSavesTheChoice()
		{
			using (var device = new Device())
			{
				// Saved empty so that the form starts with no configuration and asks for one.
				Settings.Default.Device = "";
				Settings.Default.Port = "";
				Settings.Default.Save();
				MainForm form = Ui.Run(() => Show(new MainForm()));

				Assert.Equal(i18n.NotConfigured, Ui.CloseMessageBox());
				var menu = Ui.Run(() => form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().ToArray());
				// The order is the window title, then each top menu followed by its items: File
				// with Open, Configure and Exit, then Help with About.
				Assert.Equal(new[] { i18n.MainTitle, i18n.File, i18n.Open, i18n.Configure, i18n.Exit, i18n.Help, i18n.About },
					Ui.Run(() => new[] { form.Text }.Concat(menu.SelectMany(item => new[] { item.Text }.Concat(item.DropDownItems.OfType<ToolStripMenuItem>().Select(sub => sub.Text)))).ToArray()));

				Form configure = Ui.WaitForForm(open => open is Configure);
				var model = (ComboBox)configure.Controls["device"];
				var port = (ComboBox)configure.Controls["port"];
				Assert.Equal(new[] { "TR-1/EF", "TR-USB" }, Ui.Run(() => model.Items.Cast<object>().Select(item => item.ToString()).ToArray()));
				Assert.Contains(device.Port, Ui.Run(() => port.Items.Cast<string>().ToArray()));
				// Index 1 is TR-USB, which finds its own port, so the port box is disabled.
				Ui.Run(() => model.SelectedIndex = 1);
				Assert.False(Ui.Run(() => port.Enabled));
				Ui.Run(() =>
				{
					model.SelectedIndex = 0;
					// Typing in the box clears its selection, as a key press does.
					port.SelectedIndex = -1;
					port.Text = "/dev/ttyTyped";
					((Button)configure.Controls["accept"]).PerformClick();
				});
				Device.WaitUntil(() => Ui.Get<Stethoscope>(form, "_stethoscope") != null);
				Assert.Equal("/dev/ttyTyped", Ui.Get<Stethoscope>(form, "_stethoscope").Port);
				Settings.Default.Reload();
				// Stored keys differ from the names shown: the list's TR-1/EF is saved as TR1EF.
				Assert.Equal(new[] { "TR1EF", "/dev/ttyTyped" }, new[] { Settings.Default.Device, Settings.Default.Port });

				// By the order checked above, menu[0].DropDownItems[1] is File > Configure.
				Ui.Post(() => menu[0].DropDownItems[1].PerformClick());
				configure = Ui.WaitForForm(open => open is Configure);
				Ui.Run(() =>
				{
					((ComboBox)configure.Controls["device"]).SelectedIndex = 1;
					((Button)configure.Controls["cancel"]).PerformClick();
				});
				Device.WaitUntil(() => Ui.Run(() => configure.IsDisposed || !configure.Visible));
				Settings.Default.Reload();
				// Cancel leaves the saved choice untouched even though TR-USB was picked.
				Assert.Equal(new[] { "TR1EF", "/dev/ttyTyped" }, new[] { Settings.Default.Device, Settings.Default.Port });
				Ui.Run(form.Hide);
			}
		}

		[Fact]
		public void AnOpenedRecordingIsShownAndPlayedThroughTheDevice()
		{
			byte[] data = Device.Bytes(3000);
			using (var device = new Device())
			{
				MainForm form = Start(device.Port);
				// Loading a recording fills the labels and starts playback at once, without
				// pressing play.
				Ui.Run(() => LoadFile(form, Device.WriteRecording(data, Info())));

				// Info() gives these: a Technique of Other shows its text, an interval of "30"
				// shows Sec30, and 1500 ms is formatted as 0 min, 1 s, 500 ms.
				Assert.Equal(new[] { i18n.Heart, i18n.HeartApex, i18n.Supine, "Slow breaths", "notes", i18n.Sec30, string.Format(i18n.LengthFormat, 0, 1, 500) },
					Ui.Run(() => new[] { "examDesc", "locationOfChestPiece", "patientPosition", "technique", "otherInfo", "interval", "length" }.Select(name => Ui.Get<Label>(form, name).Text).ToArray()));
				Device.WaitUntil(() => device.Received.Length == data.Length);
				// The play button reappears once playback has reached the end.
				Device.WaitUntil(() => Ui.Run(() => Ui.Get<Button>(form, "play").Visible));
				Assert.Equal(data, device.Received);
				Ui.Run(form.Hide);
			}
		}

		[Fact]
		public void PauseStopsAndPlayResumesFromTheSliderThatFollowsAndMovesPlayback()
		{
			byte[] data = Device.Bytes(6000);
			using (var device = new Device())
			{
				MainForm form = Start(device.Port);
				var slider = Ui.Get<TrackBar>(form, "playbackPosition");
				var play = Ui.Get<Button>(form, "play");
				Ui.Run(() => LoadFile(form, Device.WriteRecording(data, Info())));
				// Waiting past 500 makes the pause land mid-stream; Maximum equals the data
				// length, so the slider value is a byte offset.
				Device.WaitUntil(() => Ui.Run(() => slider.Value) > 500);
				Assert.Equal(data.Length, Ui.Run(() => slider.Maximum));

				Ui.Run(() => Ui.Get<Button>(form, "pause").PerformClick());
				Assert.True(Ui.Run(() => play.Visible));
				Thread.Sleep(300);
				int paused = device.Received.Length;
				// After the sleep, the bytes sent so far are taken as the pause point and the
				// slider value as where play resumes.
				int resumed = Ui.Run(() => slider.Value);
				Ui.Run(() => play.PerformClick());
				Device.WaitUntil(() => device.Received.Length > paused + 300);
				Ui.Run(() =>
				{
					slider.Value = 5000;
					// Setting Value in code raises no Scroll event, so OnScroll is invoked by
					// reflection to act as a user drag.
					typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(slider, new object[] { EventArgs.Empty });
				});
				Device.WaitUntil(() => Ui.Run(() => play.Visible));

				// What was sent before the pause, from the slider on, and from 64 before where it was moved.
				byte[] received = device.Received;
				// Moving to 5000 resumes at 4936, so with 6000 bytes the last 1064 come from the
				// jump; moved is what went out before it.
				int moved = received.Length - (data.Length - 4936);
				Assert.Equal(Device.Join(Device.Slice(data, 0, paused), Device.Slice(data, resumed, resumed + moved - paused), Device.Slice(data, 4936, data.Length)), received);
				Ui.Run(form.Hide);
			}
		}

		[Fact]
		public void MissingUnreadableAndUnplayableRecordingsEachGiveTheirMessage()
		{
			string recording = Device.WriteRecording(Device.Bytes(100), Info());
			string missing = Path.Combine(Device.Root, "missing.thtsteth");
			string unreadable = Path.Combine(Device.Root, "unreadable.thtsteth");
			File.WriteAllText(unreadable, "not a recording");
			string nowhere = Path.Combine(Device.Root, "no-viewer-device");
			// Nothing listens on this port, so a readable recording fails at opening the port.
			MainForm form = Start(nowhere);

			Ui.Post(() => LoadFile(form, missing));
			// A missing path, a file that is not a recording and an unopenable port each give
			// their own message.
			Assert.Equal(string.Format(i18n.FileNotFound, missing), Ui.CloseMessageBox());
			Ui.Post(() => LoadFile(form, unreadable));
			Assert.Equal(string.Format(i18n.UnableToOpenFile, unreadable), Ui.CloseMessageBox());
			Ui.Post(() => LoadFile(form, recording));
			Assert.Equal(string.Format(i18n.UnableToOpenSerialPort, "TR-1/EF", nowhere), Ui.CloseMessageBox());
			Ui.Run(form.Hide);

			using (var device = new Device(new byte[] { 7 }))
			{
				form = Start(device.Port);
				Ui.Post(() => LoadFile(form, recording));
				// A device that is sending bytes cannot take playback and gets its own message.
				Assert.Equal(i18n.UnableToPlayinTransmitMode, Ui.CloseMessageBox());
				Ui.Run(form.Hide);
			}
		}

		[Fact]
		public void AboutShowsTitleVersionAndCopyrightUntilOk()
		{
			MainForm form = Start(Path.Combine(Device.Root, "no-about-device"));
			// Items[1] is Help, and its first item is About.
			Ui.Post(() => ((ToolStripMenuItem)form.MainMenuStrip.Items[1]).DropDownItems[0].PerformClick());
			Form about = Ui.WaitForForm(open => open is AboutBox);

			Assert.Equal(new[] { i18n.AboutTitle, i18n.Title, string.Format(i18n.VersionFormat, typeof(MainForm).Assembly.GetName().Version), i18n.Copyright },
				Ui.Run(() => new[] { about.Text, about.Controls["title"].Text, about.Controls["version"].Text, about.Controls["copyright"].Text }));
			Ui.Run(() => ((Button)about.Controls["ok"]).PerformClick());
			Device.WaitUntil(() => Ui.Run(() => about.IsDisposed));
			Ui.Run(form.Hide);
		}

		/// <summary>
		/// The viewer as its users start it: with a recording's path, nothing configured and a
		/// TR-USB attached; File > Exit is pressed on the keyboard while it plays.
		/// </summary>
		[Fact]
		public void StartedWithARecordingItPlaysThroughTheTrUsbUntilExit()
		{
			byte[] data = Device.Bytes(8000);
			string home = Path.Combine(Device.Root, "home");
			using (var device = new Device(null, "TR0007"))
			{
				string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Bribeto.Stethoscope.DesktopViewer.exe");
				// The recording's path is the only argument, as a user would open it.
				var start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", exe, Device.WriteRecording(data, Info()))) { UseShellExecute = false };
				start.EnvironmentVariables["HOME"] = home;
				// The final search for user.config under home relies on HOME pointing there and on
				// XDG_DATA_HOME being unset.
				start.EnvironmentVariables.Remove("XDG_DATA_HOME");
				using (Process viewer = Process.Start(start))
				{
					try
					{
						Device.WaitUntil(() => device.Received.Length > 1000);
						string window = string.Format("search --sync --onlyvisible --pid {0} --name \"{1}\"", viewer.Id, i18n.MainTitle);
						// Finds the visible main window of this process by title, focuses it, then
						// presses Alt+F and X for File > Exit.
						Process.Start("xdotool", window + " windowfocus --sync key --delay 500 alt+f x").WaitForExit();
						Assert.True(viewer.WaitForExit(15000));
						Assert.Equal(0, viewer.ExitCode);
					}
					finally
					{
						// Kills the viewer if an assertion failed first, so no process keeps
						// playing into later tests.
						if (!viewer.HasExited)
						{
							viewer.Kill();
						}
					}
				}
				byte[] received = device.Received;
				Thread.Sleep(300);
				// A length that stays the same after exit shows playback stopped; the range shows
				// it had played over 1000 bytes but not all of them.
				Assert.Equal(received.Length, device.Received.Length);
				Assert.InRange(received.Length, 1000, data.Length - 1);
				Assert.Equal(Device.Slice(data, 0, received.Length), received);
				string settings = Directory.GetFiles(home, "user.config", SearchOption.AllDirectories).Single();
				// With nothing configured, the viewer saved the attached TR-USB as its device.
				Assert.Contains("<value>TRUSB</value>", File.ReadAllText(settings));
			}
		}

		/// <summary>
		/// Saves TR1EF with the given port, which need not exist, and waits until the shown form
		/// has made its _stethoscope.
		/// </summary>
		private static MainForm Start(string port)
		{
			Settings.Default.Device = "TR1EF";
			Settings.Default.Port = port;
			Settings.Default.Save();
			MainForm form = Ui.Run(() => Show(new MainForm()));
			Device.WaitUntil(() => Ui.Get<Stethoscope>(form, "_stethoscope") != null);
			return form;
		}

		private static MainForm Show(MainForm form)
		{
			form.Show();
			return form;
		}

		/// <summary>
		/// Invokes the private LoadFile directly, so no file dialog is involved.
		/// </summary>
		private static void LoadFile(MainForm form, string path)
		{
			typeof(MainForm).GetMethod("LoadFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { path });
		}

		/// <summary>
		/// The fields here match the labels expected in the playback test; Recording has a length
		/// of 1500 ms and an interval of "30".
		/// </summary>
		private static StethoscopeInfo Info()
		{
			return new StethoscopeInfo
			{
				System = new StethoscopeInfo.LineItem("Heart", null),
				ChestPieceLocation = new StethoscopeInfo.LineItem("HeartApex", null),
				PatientPosition = new StethoscopeInfo.LineItem("Supine", null),
				Technique = new StethoscopeInfo.LineItem("Other", "Slow breaths"),
				OtherInfo = "notes",
				Recording = new StethoscopeInfo.RecordingInfo(TimeSpan.FromMilliseconds(1500), DateTime.Now, "30")
			};
		}
	}
}
