/*
 * Shows a fixed-size about dialog that fills its captions from i18n on Load and reads the version
 * from the running assembly; OK both accepts and cancels it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Bribeto.Stethoscope.DesktopViewer
{
	public class AboutBox : Form
	{
		public AboutBox()
		{
			InitializeComponent();
		}

		private void AboutBox_Load(object sender, EventArgs e)
		{
			Text = i18n.AboutTitle;
			title.Text = i18n.Title;
			// The executing assembly's version fills the {0} slot of i18n.VersionFormat.
			version.Text = string.Format(i18n.VersionFormat, Assembly.GetExecutingAssembly().GetName().Version);
			copyright.Text = i18n.Copyright;
			ok.Text = i18n.OK;
		}

		private Label title;
		private Label version;
		private Label copyright;
		private Button ok;

		private void InitializeComponent()
		{
			this.title = new System.Windows.Forms.Label();
			this.version = new System.Windows.Forms.Label();
			this.copyright = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// title
			// 
			this.title.AutoSize = true;
			this.title.Location = new System.Drawing.Point(12, 9);
			this.title.Name = "title";
			this.title.TabIndex = 0;
			this.title.Text = "title";
			// 
			// version
			// 
			this.version.AutoSize = true;
			this.version.Location = new System.Drawing.Point(12, 32);
			this.version.Name = "version";
			this.version.TabIndex = 1;
			this.version.Text = "version";
			// 
			// copyright
			// 
			this.copyright.AutoSize = true;
			this.copyright.Location = new System.Drawing.Point(12, 55);
			this.copyright.Name = "copyright";
			this.copyright.TabIndex = 2;
			this.copyright.Text = "copyright";
			// 
			// ok
			// 
			this.ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ok.Location = new System.Drawing.Point(186, 83);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(90, 28);
			this.ok.TabIndex = 3;
			this.ok.Text = "ok";
			this.ok.UseVisualStyleBackColor = true;
			// 
			// AboutBox
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ok;
			this.ClientSize = new System.Drawing.Size(288, 123);
			this.Controls.Add(this.title);
			this.Controls.Add(this.version);
			this.Controls.Add(this.copyright);
			this.Controls.Add(this.ok);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "about";
			this.Load += new System.EventHandler(this.AboutBox_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
