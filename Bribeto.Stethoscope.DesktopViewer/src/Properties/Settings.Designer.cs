namespace Bribeto.Stethoscope.DesktopViewer.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
		
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		
		public static Settings Default {
			get {
				return defaultInstance;
			}
		}
		
		/// <summary>
		/// The stethoscope's key: TR1EF or TRUSB.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Device {
			get {
				return ((string)(this["Device"]));
			}
			set {
				this["Device"] = value;
			}
		}
		
		/// <summary>
		/// The serial port of a TR-1/EF.
		/// </summary>
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string Port {
			get {
				return ((string)(this["Port"]));
			}
			set {
				this["Port"] = value;
			}
		}
	}
}
