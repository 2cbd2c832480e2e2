/*
 * Holds the url, width, height and alternate text of a button state's image in a StateBag that is
 * made on first access through ViewState. Getters give empty values for keys that are missing or
 * hold another type. The IStateManager members pass loading, saving and tracking on to the bag,
 * and a bag made after tracking began tracks at once.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// The image of a button state: its url, size and alternate text, kept in a state bag.
	/// </summary>
	public class Image : IStateManager
	{
		/// <summary>
		/// Keys of the four values in the bag.
		/// </summary>
		const string
			UrlID = "U",
			WidthID = "W",
			HeightID = "H",
			AlternateTextID = "A";

		bool isTrackingViewState;
		/// <summary>
		/// Null until first access; Reset and SaveViewState read the field directly so they do not
		/// create it.
		/// </summary>
		StateBag viewState;

		/// <summary>
		/// The owner may be null.
		/// </summary>
		public Image(WebButtonBase owner, bool trackViewState)
		{
			// With trackViewState true the image tracks from the start, so values set later are
			// dirty and saved.
			if (trackViewState)
				((IStateManager)this).TrackViewState();
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Url
		{
			get { object o = ViewState[UrlID]; return o is string ? (string)o : string.Empty; }
			set { ViewState[UrlID] = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Unit), "")]
		public Unit Width
		{
			get { object o = ViewState[WidthID]; return o is Unit ? (Unit)o : Unit.Empty; }
			set { ViewState[WidthID] = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Unit), "")]
		public Unit Height
		{
			get { object o = ViewState[HeightID]; return o is Unit ? (Unit)o : Unit.Empty; }
			set { ViewState[HeightID] = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string AlternateText
		{
			get { object o = ViewState[AlternateTextID]; return o is string ? (string)o : string.Empty; }
			set { ViewState[AlternateTextID] = value; }
		}

		/// <summary>
		/// Clears every value; with no bag there is nothing to clear.
		/// </summary>
		public void Reset()
		{
			if (viewState != null)
				viewState.Clear();
		}

		StateBag ViewState
		{
			get
			{
				if (viewState == null)
				{
					viewState = new StateBag(false);
					// Without this, values set on a bag made after tracking began would not be
					// dirty and would not be saved.
					if (isTrackingViewState)
						((IStateManager)viewState).TrackViewState();
				}
				return viewState;
			}
		}

		#region IStateManager

		bool IStateManager.IsTrackingViewState { get { return isTrackingViewState; } }

		void IStateManager.LoadViewState(object savedState) { ((IStateManager)ViewState).LoadViewState(savedState); }

		object IStateManager.SaveViewState()
		{
			// Null when there is no bag, and StateBag also gives null when no entry is dirty.
			return viewState != null ? ((IStateManager)viewState).SaveViewState() : null;
		}

		void IStateManager.TrackViewState()
		{
			// The flag is set first so that a bag made later tracks as well.
			isTrackingViewState = true;
			if (viewState != null) ((IStateManager)viewState).TrackViewState();
		}

		#endregion IStateManager
	}
}
