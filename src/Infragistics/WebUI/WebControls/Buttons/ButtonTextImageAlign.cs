using System;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// Where the image of a button stands beside its text.
	/// </summary>
	public enum ButtonTextImageAlign
	{
		ImageLeft,
		ImageRight,
		ImageTop,
		ImageBottom
	}
}
