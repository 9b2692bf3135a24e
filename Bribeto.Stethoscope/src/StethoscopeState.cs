namespace Bribeto.Stethoscope {
	/// <summary>
	/// A device is in exactly one of these at a time; Idle is the default.
	/// </summary>
	public enum StethoscopeState {
		Idle,
		Recording,
		Playback,
		Listening
	}
}
