/*
 * A dialog for choosing a stethoscope device model and a serial port, and saving both to
 * application settings. On load it reloads the settings, binds two fixed device entries and
 * preselects the saved one. Choosing any device except TR-USB enables the port box and fills it
 * with WMI serial port names, reselecting the saved port. Accept writes both values back and saves
 * them. Cancel only sets the dialog result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Windows.Forms;

namespace Bribeto.Stethoscope.DesktopViewer
{
	public class Configure : Form
	{
		private readonly IList<DataContainer> devices = new List<DataContainer>();

		public Configure()
		{
			InitializeComponent();
		}

		private void Configure_Load(object sender, EventArgs e)
		{
			// Reloading drops unsaved in-memory setting changes, so the preselection below uses
			// stored values.
			Properties.Settings.Default.Reload();

			devices.Add(new DataContainer("TR1EF", "TR-1/EF"));
			devices.Add(new DataContainer("TRUSB", "TR-USB"));
			device.DataSource = devices;

			foreach (DataContainer container in devices)
			{
				// If no key matches the saved device, the first entry stays selected.
				if (container.Key == Properties.Settings.Default.Device)
				{
					device.SelectedItem = container;
					break;
				}
			}

			LoadText();
		}

		private void LoadText()
		{
			Text = i18n.ConfigureStethoscope;
			deviceLabel.Text = i18n.Device;
			portLabel.Text = i18n.Port;
			accept.Text = i18n.Accept;
			cancel.Text = i18n.Cancel;
		}

		private void device_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only TR-USB turns the port box off; any other key enables it.
			bool enabled = ((DataContainer) device.SelectedItem).Key != "TRUSB";
			portLabel.Enabled = port.Enabled = enabled;

			if (enabled)
			{
				LoadSerialPorts();
			}
		}

		private void LoadSerialPorts()
		{
			port.DataSource = GetSerialPorts();
			// FindStringExact returns -1 when the saved port is not listed. The selection is then
			// left as it is.
			int index = port.FindStringExact(Properties.Settings.Default.Port);

			if (index > -1)
			{
				port.SelectedIndex = index;
			}
		}

		private void accept_Click(object sender, EventArgs e)
		{
			Properties.Settings.Default.Device = ((DataContainer) device.SelectedItem).Key;
			// The port box accepts typed text, so a typed name is used when nothing is picked from
			// the list.
			Properties.Settings.Default.Port = port.SelectedItem != null ? (string) port.SelectedItem : port.Text;
			Properties.Settings.Default.Save();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancel_Click(object sender, EventArgs e)
		{
			// On a modal dialog, setting DialogResult closes the form, and settings stay unsaved.
			DialogResult = DialogResult.Cancel;
		}

		public class DataContainer
		{
			public DataContainer(string key, string value)
			{
				Key = key;
				Value = value;
			}

			public string Key { get; set; }
			public string Value { get; set; }

			/// <summary>
			/// No DisplayMember is set, so this text is what the device box shows.
			/// </summary>
			public override string ToString()
			{
				return Value;
			}
		}

		private static List<string> GetSerialPorts()
		{
			var values = new List<string>();
			var searcher = new ManagementObjectSearcher("root\\WMI", "SELECT * FROM MSSerial_PortName");

			using(ManagementObjectCollection portnames = searcher.Get())
			{
				foreach (ManagementObject port in portnames)
				{
					using (port)
					{
						values.Add(port["PortName"].ToString());
					}
				}
			}

			searcher.Dispose();
			// The sort is by string, so "COM10" comes before "COM2".
			values.Sort();

			return values;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private IContainer components;
		private Button accept;
		private Button cancel;
		private Label deviceLabel;
		private ComboBox device;
		private Label portLabel;
		private ComboBox port;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Configure));
			this.accept = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.deviceLabel = new System.Windows.Forms.Label();
			this.portLabel = new System.Windows.Forms.Label();
			this.port = new System.Windows.Forms.ComboBox();
			this.device = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// accept
			// 
			this.accept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.accept.Image = global::Bribeto.Stethoscope.DesktopViewer.Properties.Resources.accept;
			this.accept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.accept.Location = new System.Drawing.Point(146, 71);
			this.accept.Name = "accept";
			this.accept.Size = new System.Drawing.Size(90, 28);
			this.accept.TabIndex = 0;
			this.accept.Text = "accept";
			this.accept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.accept.UseVisualStyleBackColor = true;
			this.accept.Click += new System.EventHandler(this.accept_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel.Image = global::Bribeto.Stethoscope.DesktopViewer.Properties.Resources.cancel;
			this.cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cancel.Location = new System.Drawing.Point(50, 71);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(90, 28);
			this.cancel.TabIndex = 1;
			this.cancel.Text = "cancel";
			this.cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cancel.UseVisualStyleBackColor = true;
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// deviceLabel
			// 
			this.deviceLabel.AutoSize = true;
			this.deviceLabel.Location = new System.Drawing.Point(12, 9);
			this.deviceLabel.Name = "deviceLabel";
			this.deviceLabel.Size = new System.Drawing.Size(39, 13);
			this.deviceLabel.TabIndex = 2;
			this.deviceLabel.Text = "device";
			// 
			// portLabel
			// 
			this.portLabel.AutoSize = true;
			this.portLabel.Location = new System.Drawing.Point(12, 36);
			this.portLabel.Name = "portLabel";
			this.portLabel.Size = new System.Drawing.Size(25, 13);
			this.portLabel.TabIndex = 2;
			this.portLabel.Text = "port";
			// 
			// port
			// 
			this.port.FormattingEnabled = true;
			this.port.Location = new System.Drawing.Point(116, 33);
			this.port.Name = "port";
			this.port.Size = new System.Drawing.Size(121, 21);
			this.port.TabIndex = 3;
			this.port.Text = global::Bribeto.Stethoscope.DesktopViewer.Properties.Settings.Default.Port;
			// 
			// device
			// 
			this.device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.device.FormattingEnabled = true;
			this.device.Location = new System.Drawing.Point(116, 6);
			this.device.Name = "device";
			this.device.Size = new System.Drawing.Size(121, 21);
			this.device.TabIndex = 3;
			this.device.SelectedIndexChanged += new System.EventHandler(this.device_SelectedIndexChanged);
			// 
			// Configure
			// 
			this.AcceptButton = this.accept;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel;
			this.ClientSize = new System.Drawing.Size(248, 111);
			this.Controls.Add(this.port);
			this.Controls.Add(this.device);
			this.Controls.Add(this.portLabel);
			this.Controls.Add(this.deviceLabel);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.accept);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Configure";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "configure";
			this.Load += new System.EventHandler(this.Configure_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
