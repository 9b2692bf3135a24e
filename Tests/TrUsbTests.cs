/*
 * Checks how a TR-USB is found: IsInstalled and Create("TRUSB", null) use an entity listed under
 * win32_pnpentity, take the port, serial number, name and manufacturer from it, and play back
 * through that port.
 */
using System.IO;
using Xunit;

namespace Bribeto.Stethoscope.Tests
{
	/// <summary>
	/// The TR-USB found through the WMI stand-in and Mono's registry.
	/// </summary>
	public class TrUsbTests
	{
		[Fact]
		public void AnAttachedTrUsbIsFoundAndPlaysBack()
		{
			byte[] data = Device.Bytes(500);
			using (var device = new Device(null, "TR0042"))
			{
				Assert.True(TrUSB.IsInstalled());
				var stethoscope = (TrUSB)Stethoscope.Create("TRUSB", null);
				Assert.True(stethoscope.IsAvailable);
				// No port is passed; it comes from the discovered device.
				Assert.Equal(device.Port, stethoscope.Port);
				Assert.Equal("TR0042", stethoscope.SerialNumber);
				Assert.Equal("TR-USB", stethoscope.Name);
				Assert.Equal("FTDI", stethoscope.Manufacturer);

				stethoscope.BeginPlayback(new MemoryStream(data), 0);
				Device.WaitUntil(() => stethoscope.State == StethoscopeState.Listening);
				Assert.Equal(data, device.Received);
			}
			// Once the Device is disposed, IsInstalled turns false again.
			Assert.False(TrUSB.IsInstalled());
		}

		[Fact]
		public void OnlyAUsbEntityWithTheTrUsbIdsCounts()
		{
			string entities = Path.Combine(Device.Root, "wmi", "root", "cimv2", "win32_pnpentity");
			Directory.CreateDirectory(entities);
			string usbClass = "ClassGuid={36fc9e60-c465-11cf-8056-444553540000}";
			Assert.False(TrUSB.IsInstalled());

			// Each file is one entity as Key=Value lines. A wrong bus and class, a wrong product
			// id, and a missing ClassGuid are each rejected; only a USB DeviceID with the TR-USB
			// ids together with usbClass counts.
			File.WriteAllText(Path.Combine(entities, "a-port"), "DeviceID=FTDIBUS\\VID_0403+PID_A3B8+1A\\0000\nClassGuid={4d36e978-e325-11ce-bfc1-08002be10318}\n");
			File.WriteAllText(Path.Combine(entities, "b-other-product"), "DeviceID=USB\\VID_0403&PID_6001\\2\n" + usbClass);
			File.WriteAllText(Path.Combine(entities, "c-virtual"), "DeviceID=USB\\VID_0403&PID_A3B8\\3\n");
			Assert.False(TrUSB.IsInstalled());

			// The DeviceID match ignores case.
			File.WriteAllText(Path.Combine(entities, "d-usb"), "DeviceID=usb\\vid_0403&pid_a3b8\\4\n" + usbClass);
			Assert.True(TrUSB.IsInstalled());
			Directory.Delete(entities, true);
		}
	}
}
