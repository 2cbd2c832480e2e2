/*
 * Exposes four alignment settings of a button and stores each in the owning button's state bag
 * under a short key, falling back to a default when nothing is stored. Every setter notifies the
 * owner's designer through Refresh. HasData compares each value with its default, and Reset
 * removes the stored keys so the defaults return. Without an owner, each read goes to a fresh
 * empty bag, so values set there are lost.
 */
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace Infragistics.WebUI.WebControls.Buttons
{
	public class ButtonAlignments
	{
		/// <summary>
		/// Keys follow the pattern "A" plus 0 to NumOfProps-1, which Reset relies on when it
		/// rebuilds them by index; a new property needs the next index and a larger NumOfProps.
		/// </summary>
		const string 
			HorizontalAlignID = "A0",
			TextImageAlignID = "A1",
			VerticalAlignID = "A2",
			VerticalAlignOfImageID = "A3";
		const int NumOfProps = 4;

		WebButtonBase owner;

		internal ButtonAlignments(WebButtonBase owner)
		{
			this.owner = owner;
		}

		StateBag ViewState
		{
			get
			{
				return owner != null 
					? owner.GetBag() 
					: new StateBag();
			}
		}

		[Shared.LocalizedDescription("LD_Button_HorizontalAlign")]
		[DefaultValue(HorizontalAlign.Center)]
		public HorizontalAlign HorizontalAll
		{
			get
			{
				object o = ViewState[HorizontalAlignID];
				return o is HorizontalAlign ? (HorizontalAlign)o : HorizontalAlign.Center;
			}
			set
			{
				ViewState[HorizontalAlignID] = value;
				Refresh();
			}
		}

		[DefaultValue(VerticalAlign.Middle)]
		[Shared.LocalizedDescription("LD_Button_VerticalAlign")]
		public VerticalAlign VerticalAll
		{
			get
			{
				object o = ViewState[VerticalAlignID];
				return o is VerticalAlign ? (VerticalAlign)o : VerticalAlign.Middle;
			}
			set
			{
				ViewState[VerticalAlignID] = value;
				Refresh();
			}
		}

		[Shared.LocalizedDescription("LD_Button_VerticalAlignOfImage")]
		[DefaultValue(VerticalAlign.NotSet)]
		public VerticalAlign VerticalImage
		{
			get
			{
				object o = ViewState[VerticalAlignOfImageID];
				return o is VerticalAlign ? (VerticalAlign)o : VerticalAlign.NotSet;
			}
			set
			{
				ViewState[VerticalAlignOfImageID] = value;
				Refresh();
			}
		}

		[Shared.LocalizedDescription("LD_Button_TextImageAlign")]
		[DefaultValue(ButtonTextImageAlign.ImageLeft)]
		public ButtonTextImageAlign TextImage
		{
			get
			{
				object o = ViewState[TextImageAlignID];
				return o is ButtonTextImageAlign ? (ButtonTextImageAlign)o : ButtonTextImageAlign.ImageLeft;
			}
			set
			{
				ViewState[TextImageAlignID] = value;
				Refresh();
			}
		}
		
		void Refresh()
		{
			if (owner != null)
				owner.UpdateDesigner("Alignments");
		}

		public override string ToString()
		{		
			string retString = string.Empty;

			if (HasData())
			{
				try
				{
					retString = Shared.SR.GetString("Button_ToString_HasData");
				}
				catch(System.Resources.MissingManifestResourceException){}
			}

			return retString;
		}

		internal bool HasData()
		{
			// Compares each property with the default its getter returns for a missing key, so a
			// value set explicitly to its default still counts as no data.
			return
				HorizontalAll != HorizontalAlign.Center ||
				VerticalAll != VerticalAlign.Middle ||
				VerticalImage != VerticalAlign.NotSet ||
				TextImage != ButtonTextImageAlign.ImageLeft;
		}

		public void Reset()
		{
			for (int i=0; i<NumOfProps; i++)
				ViewState.Remove("A"+i);
		}
	}
}
