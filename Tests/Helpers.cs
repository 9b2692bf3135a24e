using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

// The devices, the settings and the stethoscopes' single instances are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bribeto.Stethoscope.Tests
{
	/// <summary>
	/// Attaches the stethoscope-device stand-in at a port of its own, and stops it on Dispose. The
	/// WMI instances and the registry of this test run live in Root.
	/// </summary>
	public sealed class Device : IDisposable
	{
		public static readonly string Root = Path.Combine(Path.GetTempPath(), "stethoscope-tests-" + Process.GetCurrentProcess().Id);
		private static int _count;
		private readonly Process _process;

		static Device()
		{
			Environment.SetEnvironmentVariable("WMI_STUB_PATH", Path.Combine(Root, "wmi"));
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
			Directory.CreateDirectory(Root);
		}

		/// <param name="transmit">the bytes that it sends over and over; null to receive</param>
		public Device(byte[] transmit = null, string usbSerial = null)
		{
			Port = Path.Combine(Root, "tty" + Interlocked.Increment(ref _count));
			File = Port + ".bin";
			System.IO.File.WriteAllBytes(File, transmit ?? new byte[0]);
			string script = Path.Combine(Top, "stubs", "stethoscope-device", "stethoscope-device");
			string args = string.Format("\"{0}\" --{1} \"{2}\"{3}", Port, transmit == null ? "receive" : "transmit", File, usbSerial == null ? "" : " --usb " + usbSerial);
			_process = Process.Start(new ProcessStartInfo(script, args) { UseShellExecute = false, RedirectStandardOutput = true });
			_process.StandardOutput.ReadLine();
		}

		public string Port { get; private set; }
		public string File { get; private set; }

		public byte[] Received
		{
			get { return System.IO.File.ReadAllBytes(File); }
		}

		/// <summary>
		/// The checkout's top folder, above the tests' output.
		/// </summary>
		public static string Top
		{
			get
			{
				var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
				while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
				{
					folder = folder.Parent;
				}
				return folder.FullName;
			}
		}

		public static void WaitUntil(Func<bool> condition, int seconds = 15)
		{
			var watch = Stopwatch.StartNew();
			while (!condition() && watch.Elapsed.TotalSeconds < seconds)
			{
				Thread.Sleep(20);
			}
			Assert.True(condition(), "timed out");
		}

		public static byte[] Bytes(int length)
		{
			var data = new byte[length];
			new Random(length).NextBytes(data);
			return data;
		}

		public static byte[] Join(params byte[][] parts)
		{
			return parts.SelectMany(part => part).ToArray();
		}

		public static byte[] Slice(byte[] data, int start, int end)
		{
			return data.Skip(start).Take(end - start).ToArray();
		}

		/// <summary>
		/// Writes a .thtsteth file as the library's example does.
		/// </summary>
		public static string WriteRecording(byte[] data, StethoscopeInfo info)
		{
			string path = Path.Combine(Root, "recording" + Interlocked.Increment(ref _count) + ".thtsteth");
			var blob = new StethoscopeBlob { Stream = new MemoryStream(data), Info = info };
			using (var file = System.IO.File.Create(path))
			{
				new XmlSerializer(typeof(StethoscopeBlob)).Serialize(file, blob);
			}
			return path;
		}

		public void Dispose()
		{
			Process.Start("kill", "-TERM " + _process.Id).WaitForExit();
			_process.WaitForExit();
		}
	}

	/// <summary>
	/// One thread with a message loop for the viewer's forms, as Program.Main gives them.
	/// </summary>
	public static class Ui
	{
		private static readonly Control Invoker = Start();

		private static Control Start()
		{
			Control invoker = null;
			var ready = new ManualResetEvent(false);
			var thread = new Thread(() =>
			{
				invoker = new Control();
				invoker.Handle.ToString();
				ready.Set();
				Application.Run();
			}) { IsBackground = true };
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			ready.WaitOne();
			return invoker;
		}

		public static T Run<T>(Func<T> func)
		{
			return (T)Invoker.Invoke(func);
		}

		public static void Run(Action action)
		{
			Invoker.Invoke(action);
		}

		/// <summary>
		/// For what opens a modal dialog: the test goes on while it is open.
		/// </summary>
		public static void Post(Action action)
		{
			Invoker.BeginInvoke(action);
		}

		public static Form WaitForForm(Func<Form, bool> match)
		{
			Form found = null;
			Device.WaitUntil(() => (found = Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && match(form)))) != null);
			return found;
		}

		/// <summary>
		/// Waits for a message box, closes it and gives its message.
		/// </summary>
		public static string CloseMessageBox()
		{
			Form box = WaitForForm(form => form.GetType().Name == "MessageBoxForm");
			string message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
			Run(() => box.Close());
			return message;
		}

		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}
	}
}
