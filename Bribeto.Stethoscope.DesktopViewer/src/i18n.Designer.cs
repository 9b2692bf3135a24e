namespace Bribeto.Stethoscope.DesktopViewer
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class i18n {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal i18n() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Bribeto.Stethoscope.DesktopViewer.i18n", typeof(i18n).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		internal static string About {
			get {
				return ResourceManager.GetString("About", resourceCulture);
			}
		}
		
		internal static string AboutTitle {
			get {
				return ResourceManager.GetString("AboutTitle", resourceCulture);
			}
		}
		
		internal static string Accept {
			get {
				return ResourceManager.GetString("Accept", resourceCulture);
			}
		}
		
		internal static string ActivelyCoughing {
			get {
				return ResourceManager.GetString("ActivelyCoughing", resourceCulture);
			}
		}
		
		internal static string AllUnsavedWillBeLost {
			get {
				return ResourceManager.GetString("AllUnsavedWillBeLost", resourceCulture);
			}
		}
		
		internal static string AnteriorLeftLower {
			get {
				return ResourceManager.GetString("AnteriorLeftLower", resourceCulture);
			}
		}
		
		internal static string AnteriorLeftSupra {
			get {
				return ResourceManager.GetString("AnteriorLeftSupra", resourceCulture);
			}
		}
		
		internal static string AnteriorLeftUpper {
			get {
				return ResourceManager.GetString("AnteriorLeftUpper", resourceCulture);
			}
		}
		
		internal static string AnteriorRightLower {
			get {
				return ResourceManager.GetString("AnteriorRightLower", resourceCulture);
			}
		}
		
		internal static string AnteriorRightSupra {
			get {
				return ResourceManager.GetString("AnteriorRightSupra", resourceCulture);
			}
		}
		
		internal static string AnteriorRightUpper {
			get {
				return ResourceManager.GetString("AnteriorRightUpper", resourceCulture);
			}
		}
		
		internal static string Artery {
			get {
				return ResourceManager.GetString("Artery", resourceCulture);
			}
		}
		
		internal static string BreathingNormal {
			get {
				return ResourceManager.GetString("BreathingNormal", resourceCulture);
			}
		}
		
		internal static string Cancel {
			get {
				return ResourceManager.GetString("Cancel", resourceCulture);
			}
		}
		
		internal static string Configure {
			get {
				return ResourceManager.GetString("Configure", resourceCulture);
			}
		}
		
		internal static string ConfigureStethoscope {
			get {
				return ResourceManager.GetString("ConfigureStethoscope", resourceCulture);
			}
		}
		
		internal static string Continuous {
			get {
				return ResourceManager.GetString("Continuous", resourceCulture);
			}
		}
		
		internal static string Copyright {
			get {
				return ResourceManager.GetString("Copyright", resourceCulture);
			}
		}
		
		internal static string Date {
			get {
				return ResourceManager.GetString("Date", resourceCulture);
			}
		}
		
		internal static string Device {
			get {
				return ResourceManager.GetString("Device", resourceCulture);
			}
		}
		
		internal static string DeviceException {
			get {
				return ResourceManager.GetString("DeviceException", resourceCulture);
			}
		}
		
		internal static string Error {
			get {
				return ResourceManager.GetString("Error", resourceCulture);
			}
		}
		
		internal static string ExamDescription {
			get {
				return ResourceManager.GetString("ExamDescription", resourceCulture);
			}
		}
		
		internal static string Exit {
			get {
				return ResourceManager.GetString("Exit", resourceCulture);
			}
		}
		
		internal static string File {
			get {
				return ResourceManager.GetString("File", resourceCulture);
			}
		}
		
		internal static string FileNotFound {
			get {
				return ResourceManager.GetString("FileNotFound", resourceCulture);
			}
		}
		
		internal static string HandGripping {
			get {
				return ResourceManager.GetString("HandGripping", resourceCulture);
			}
		}
		
		internal static string Heart {
			get {
				return ResourceManager.GetString("Heart", resourceCulture);
			}
		}
		
		internal static string Heart2ndLeft {
			get {
				return ResourceManager.GetString("Heart2ndLeft", resourceCulture);
			}
		}
		
		internal static string Heart2ndRight {
			get {
				return ResourceManager.GetString("Heart2ndRight", resourceCulture);
			}
		}
		
		internal static string HeartApex {
			get {
				return ResourceManager.GetString("HeartApex", resourceCulture);
			}
		}
		
		internal static string HeartLowerLeft {
			get {
				return ResourceManager.GetString("HeartLowerLeft", resourceCulture);
			}
		}
		
		internal static string Help {
			get {
				return ResourceManager.GetString("Help", resourceCulture);
			}
		}
		
		internal static string HoldingLungsExhaled {
			get {
				return ResourceManager.GetString("HoldingLungsExhaled", resourceCulture);
			}
		}
		
		internal static string HoldingLungsFull {
			get {
				return ResourceManager.GetString("HoldingLungsFull", resourceCulture);
			}
		}
		
		internal static string Interval {
			get {
				return ResourceManager.GetString("Interval", resourceCulture);
			}
		}
		
		internal static string LateralLeftMid {
			get {
				return ResourceManager.GetString("LateralLeftMid", resourceCulture);
			}
		}
		
		internal static string LateralRightMid {
			get {
				return ResourceManager.GetString("LateralRightMid", resourceCulture);
			}
		}
		
		internal static string LeftCarotid {
			get {
				return ResourceManager.GetString("LeftCarotid", resourceCulture);
			}
		}
		
		internal static string LeftFemoral {
			get {
				return ResourceManager.GetString("LeftFemoral", resourceCulture);
			}
		}
		
		internal static string Length {
			get {
				return ResourceManager.GetString("Length", resourceCulture);
			}
		}
		
		internal static string LengthFormat {
			get {
				return ResourceManager.GetString("LengthFormat", resourceCulture);
			}
		}
		
		internal static string LocationOfChestPiece {
			get {
				return ResourceManager.GetString("LocationOfChestPiece", resourceCulture);
			}
		}
		
		internal static string Lungs {
			get {
				return ResourceManager.GetString("Lungs", resourceCulture);
			}
		}
		
		internal static string LyingLeft {
			get {
				return ResourceManager.GetString("LyingLeft", resourceCulture);
			}
		}
		
		internal static string LyingRight {
			get {
				return ResourceManager.GetString("LyingRight", resourceCulture);
			}
		}
		
		internal static string MainTitle {
			get {
				return ResourceManager.GetString("MainTitle", resourceCulture);
			}
		}
		
		internal static string NotConfigured {
			get {
				return ResourceManager.GetString("NotConfigured", resourceCulture);
			}
		}
		
		internal static string OK {
			get {
				return ResourceManager.GetString("OK", resourceCulture);
			}
		}
		
		internal static string Open {
			get {
				return ResourceManager.GetString("Open", resourceCulture);
			}
		}
		
		internal static string Other {
			get {
				return ResourceManager.GetString("Other", resourceCulture);
			}
		}
		
		internal static string OtherInfo {
			get {
				return ResourceManager.GetString("OtherInfo", resourceCulture);
			}
		}
		
		internal static string PatientIntubated {
			get {
				return ResourceManager.GetString("PatientIntubated", resourceCulture);
			}
		}
		
		internal static string PatientOnValve {
			get {
				return ResourceManager.GetString("PatientOnValve", resourceCulture);
			}
		}
		
		internal static string PatientPosition {
			get {
				return ResourceManager.GetString("PatientPosition", resourceCulture);
			}
		}
		
		internal static string Pause {
			get {
				return ResourceManager.GetString("Pause", resourceCulture);
			}
		}
		
		internal static string Play {
			get {
				return ResourceManager.GetString("Play", resourceCulture);
			}
		}
		
		internal static string Port {
			get {
				return ResourceManager.GetString("Port", resourceCulture);
			}
		}
		
		internal static string PosteriorLeftLower {
			get {
				return ResourceManager.GetString("PosteriorLeftLower", resourceCulture);
			}
		}
		
		internal static string PosteriorLeftMiddle {
			get {
				return ResourceManager.GetString("PosteriorLeftMiddle", resourceCulture);
			}
		}
		
		internal static string PosteriorLeftUpper {
			get {
				return ResourceManager.GetString("PosteriorLeftUpper", resourceCulture);
			}
		}
		
		internal static string PosteriorRightLower {
			get {
				return ResourceManager.GetString("PosteriorRightLower", resourceCulture);
			}
		}
		
		internal static string PosteriorRightMiddle {
			get {
				return ResourceManager.GetString("PosteriorRightMiddle", resourceCulture);
			}
		}
		
		internal static string PosteriorRightUpper {
			get {
				return ResourceManager.GetString("PosteriorRightUpper", resourceCulture);
			}
		}
		
		internal static string Prone {
			get {
				return ResourceManager.GetString("Prone", resourceCulture);
			}
		}
		
		internal static string RightCarotid {
			get {
				return ResourceManager.GetString("RightCarotid", resourceCulture);
			}
		}
		
		internal static string RightFemoral {
			get {
				return ResourceManager.GetString("RightFemoral", resourceCulture);
			}
		}
		
		internal static string RightLateral {
			get {
				return ResourceManager.GetString("RightLateral", resourceCulture);
			}
		}
		
		internal static string Sec10 {
			get {
				return ResourceManager.GetString("Sec10", resourceCulture);
			}
		}
		
		internal static string Sec30 {
			get {
				return ResourceManager.GetString("Sec30", resourceCulture);
			}
		}
		
		internal static string Sec60 {
			get {
				return ResourceManager.GetString("Sec60", resourceCulture);
			}
		}
		
		internal static string SittingUpLeaningForward {
			get {
				return ResourceManager.GetString("SittingUpLeaningForward", resourceCulture);
			}
		}
		
		internal static string SittingUpStraight {
			get {
				return ResourceManager.GetString("SittingUpStraight", resourceCulture);
			}
		}
		
		internal static string Standing {
			get {
				return ResourceManager.GetString("Standing", resourceCulture);
			}
		}
		
		internal static string StethoscopeIsInUnsupportedState {
			get {
				return ResourceManager.GetString("StethoscopeIsInUnsupportedState", resourceCulture);
			}
		}
		
		internal static string StethoscopeIsNull {
			get {
				return ResourceManager.GetString("StethoscopeIsNull", resourceCulture);
			}
		}
		
		internal static string StopPlayback {
			get {
				return ResourceManager.GetString("StopPlayback", resourceCulture);
			}
		}
		
		internal static string StopRecording {
			get {
				return ResourceManager.GetString("StopRecording", resourceCulture);
			}
		}
		
		internal static string Supine {
			get {
				return ResourceManager.GetString("Supine", resourceCulture);
			}
		}
		
		internal static string Technique {
			get {
				return ResourceManager.GetString("Technique", resourceCulture);
			}
		}
		
		internal static string Title {
			get {
				return ResourceManager.GetString("Title", resourceCulture);
			}
		}
		
		internal static string UnableToOpenFile {
			get {
				return ResourceManager.GetString("UnableToOpenFile", resourceCulture);
			}
		}
		
		internal static string UnableToOpenSerialPort {
			get {
				return ResourceManager.GetString("UnableToOpenSerialPort", resourceCulture);
			}
		}
		
		internal static string UnableToPlayinTransmitMode {
			get {
				return ResourceManager.GetString("UnableToPlayinTransmitMode", resourceCulture);
			}
		}
		
		internal static string UnableToRecordInPlaybackMode {
			get {
				return ResourceManager.GetString("UnableToRecordInPlaybackMode", resourceCulture);
			}
		}
		
		internal static string UnhandledException {
			get {
				return ResourceManager.GetString("UnhandledException", resourceCulture);
			}
		}
		
		internal static string UnknownError {
			get {
				return ResourceManager.GetString("UnknownError", resourceCulture);
			}
		}
		
		internal static string Valsalva {
			get {
				return ResourceManager.GetString("Valsalva", resourceCulture);
			}
		}
		
		internal static string VersionFormat {
			get {
				return ResourceManager.GetString("VersionFormat", resourceCulture);
			}
		}
	}
}
