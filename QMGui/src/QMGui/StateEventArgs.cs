using System;

namespace QMGui
{
	// Event argument supplied with the StateChange event
	public class StateEventArgs : EventArgs
	{
		/// <summary>
		/// Questionnaire states reported by the StateChange event.
		/// </summary>
		public enum State { Undefined, NoQuestionnaireLoaded, ReadOnly, Edit, New, Show };

		// The new state
		State state = State.Undefined;

		// Constructor
		public StateEventArgs(State state)
		{
			this.state = state;
		}

		// Property to read the state
		public State TheState { get { return (this.state); } set { this.state = value; } }
	}

	// Handler of the Questionnaire's StateEvent
	public delegate void QuestionnaireStateEventHandler(object sender, StateEventArgs e);
}
