/*
 * Holds a border's color, style and width in a StateBag that is made on the first access through
 * ViewState, so a border nothing has touched saves null. The getters fall back to empty values
 * when a key is missing or holds another type. The IStateManager members pass loading, saving and
 * tracking on to the bag, and a bag made after TrackViewState tracks at once, so values set later
 * are dirty and get saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Color, style and width of a border, kept in a state bag.
	/// </summary>
	public class BorderDetails : IStateManager
	{
		/// <summary>
		/// Keys of the three values in the bag; CopyFrom copies whatever keys the source bag holds,
		/// so every instance must use the same keys.
		/// </summary>
		const string
			ColorID = "C",
			StyleID = "S",
			WidthID = "W";

		/// <summary>
		/// Kept so that a bag made after TrackViewState can start tracking too.
		/// </summary>
		bool isTrackingViewState;
		/// <summary>
		/// Null until the first access through ViewState; IsDataPossible, Reset and SaveViewState
		/// read the field directly so that they never create it.
		/// </summary>
		StateBag viewState;

		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "")]
		public Color Color
		{
			get { object o = ViewState[ColorID]; return o is Color ? (Color)o : Color.Empty; }
			set { ViewState[ColorID] = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		public BorderStyle Style
		{
			get { object o = ViewState[StyleID]; return o is BorderStyle ? (BorderStyle)o : BorderStyle.NotSet; }
			set { ViewState[StyleID] = value; }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Unit), "")]
		public Unit Width
		{
			get { object o = ViewState[WidthID]; return o is Unit ? (Unit)o : Unit.Empty; }
			set { ViewState[WidthID] = value; }
		}

		/// <summary>
		/// True when color, style and width are all at their defaults.
		/// </summary>
		public bool IsEmpty()
		{
			return Color.IsEmpty && Style == BorderStyle.NotSet && Width.IsEmpty;
		}

		/// <summary>
		/// True only for a border whose bag holds at least one entry; unlike IsEmpty it never
		/// creates the bag, and an entry set to its default still counts.
		/// </summary>
		internal static bool IsDataPossible(BorderDetails border)
		{
			return border != null && border.viewState != null && border.viewState.Count > 0;
		}

		public void Reset()
		{
			if (viewState != null)
				viewState.Clear();
		}

		/// <summary>
		/// Copies the values that the source holds; the others keep theirs.
		/// </summary>
		public void CopyFrom(BorderDetails border)
		{
			// A null or empty source leaves this border as it is rather than clearing it.
			if (!IsDataPossible(border))
				return;

			// For a source with only C set, this border's style and width stay as they were.
			foreach (string key in border.viewState.Keys)
				ViewState[key] = border.viewState[key];
		}

		StateBag ViewState
		{
			get
			{
				if (viewState == null)
				{
					// False makes key lookups case-sensitive.
					viewState = new StateBag(false);
					// Without this, values set on a bag made after tracking began would not be
					// dirty and would be left out of SaveViewState.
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
			isTrackingViewState = true;
			if (viewState != null) ((IStateManager)viewState).TrackViewState();
		}

		#endregion IStateManager
	}
}
