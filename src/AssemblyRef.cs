/*
 * Builds assembly-qualified type names and embedded resource names as string constants, so
 * attributes such as the button style editor's Editor attribute can name designer types by string.
 */
using System;

internal class AssemblyRef
{
	/// <summary>
	/// Appended to the design assembly name, so every type name built from DesignAssembly changes
	/// with this one constant.
	/// </summary>
	const string
		AssemblyVersionString = "Version=6.2.20062.34, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	#region PanelDesigner
	
	public const string DesignAssembly = 
		"Pelvalio.WebUI.Design.v6.2, " + AssemblyVersionString;

	public const string PanelDesigner = 
		"Pelvalio.WebUI.Design.WebPanelDesigner, " + DesignAssembly;
	
	#endregion //PanelDesigner

	#region ButtonDesigner
	
	public const string BaseResourceName = 
		"Infragistics.WebUI.Shared.strings;Infragistics.WebUI.Shared.ButtonStrings";

	public const string ButtonStyleEditor =
		"Infragistics.WebUI.Design.StyleEditor, " + DesignAssembly;

	public const string ButtonBaseResourceName = 
		"Infragistics.WebUI.Shared.ButtonStrings";	

	public const string ProgressIndicatorImageName = 
		"ig_progressIndicator.gif";

	public const string ProgressIndicatorImageResource = 
		"Infragistics.WebUI.Shared.img."+ProgressIndicatorImageName;
	
	#endregion //ButtonDesigner
}
