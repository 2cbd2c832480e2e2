using System;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// Which way the content of a button moves in a state; NotSet takes it from elsewhere.
	/// </summary>
	public enum ButtonContentShiftType
	{
		NotSet,
		None,
		Left,
		Right,
		Up,
		Down
	}
}
