using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// An ASP.NET style with free CSS text, such as "cursor:pointer; color:Red", kept beside the
	/// standard properties in the same view state.
	/// </summary>
	public class Style : System.Web.UI.WebControls.Style
	{
		const string CustomRulesID = "CustomRules";

		public Style(bool trackViewState)
		{
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string CustomRules
		{
			get { object o = ViewState[CustomRulesID]; return o is string ? (string)o : string.Empty; }
			set { ViewState[CustomRulesID] = value; }
		}

		/// <summary>
		/// True when a standard style property is set; the custom rules do not count.
		/// </summary>
		public static bool HasData(Style style)
		{
			return style != null && !style.IsEmpty;
		}

		/// <summary>
		/// With customRules true, custom rules alone count as data too.
		/// </summary>
		public static bool HasData(Style style, bool customRules)
		{
			return HasData(style) || (customRules && style != null && style.CustomRules.Length > 0);
		}

		/// <summary>
		/// With customRules false the custom rules keep their value.
		/// </summary>
		public void Reset(bool customRules)
		{
			Reset();
			if (customRules)
				ViewState.Remove(CustomRulesID);
		}

		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			base.CopyFrom(s);
			Style style = s as Style;
			if (style != null && style.CustomRules.Length > 0)
				CustomRules = style.CustomRules;
		}
	}
}
