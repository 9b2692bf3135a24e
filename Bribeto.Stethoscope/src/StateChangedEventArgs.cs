using System;

namespace Bribeto.Stethoscope {
	/// <summary>
	/// OldState is the state before the change, captured before State is overwritten.
	/// </summary>
	public class StateChangedEventArgs : EventArgs {
		public StateChangedEventArgs(StethoscopeState oldState, StethoscopeState newState) {
			OldState = oldState;
			NewState = newState;
		}
		public StethoscopeState OldState { get; protected set; }
		public StethoscopeState NewState { get; protected set; }
	}
}
