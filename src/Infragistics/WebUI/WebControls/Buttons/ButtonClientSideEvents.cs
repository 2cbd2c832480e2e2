/*
 * Stores the names of client-side script functions to run for twelve button events, each kept in a
 * lazily created state bag under a one-letter key, with an empty string read back by default.
 * Every setter goes through SetVal, which trims the value and rejects any character other than
 * letters, digits and underscores, so only a bare function name is kept. HasData and Copy first
 * call IsDataPossible to skip work when the bag was never filled. The IStateManager members save
 * and restore the bag as a whole.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebControls.Buttons
{
	public class ButtonClientSideEvents : IStateManager
	{
		/// <summary>
		/// Keys must stay distinct single letters. They do not follow event order: Focus is "H" and
		/// MouseDown is "G", while "I" and "J" are unused. A new event needs a letter that no other
		/// constant uses. ClientSideEventEditor is the assembly-qualified name of the editor type
		/// used by every event property.
		/// </summary>
		const
			string InitializeID = "A",
			ClickID = "B",
			PaintID = "C",
			KeyDownID = "D",
			KeyUpID = "E",
			BlurID = "F",
			FocusID = "H",
			MouseDownID = "G",
			MouseUpID = "K",
			MouseMoveID = "L",
			MouseOutID = "M",
			MouseOverID = "N",
			ClientSideEventEditor =
				"Infragistics.WebUI.Design.ClientSideEventEditor, " +
				AssemblyRef.DesignAssembly;
			

		bool isTrackingViewState;
		StateBag viewState;

		/// <summary>
		/// Tracking stays off until TrackViewState is called.
		/// </summary>
		public ButtonClientSideEvents() {}

		internal ButtonClientSideEvents(bool trackViewState)
		{
			if (trackViewState) 
				((IStateManager)this).TrackViewState();
		}


		[Design.ClientSideEventArguments("oButton")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_Initialize")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string Initialize
		{
			// Reads go through ViewState, so getting a value creates the bag; IsDataPossible still
			// returns false afterwards because the bag is empty.
			get { object o = ViewState[InitializeID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(InitializeID, value); }
		}

		[Design.ClientSideEventArguments("oButton, oEvent")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_Click")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string Click
		{
			get { object o = ViewState[ClickID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(ClickID, value); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_Paint")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[Design.ClientSideEventArguments("oButton, oEvent")]
		public string Paint
		{
			get { object o = ViewState[PaintID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(PaintID, value); }
		}

		[NotifyParentProperty(true)]
		[Design.ClientSideEventArguments("oButton, oEvent")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_KeyDown")]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string KeyDown
		{
			get { object o = ViewState[KeyDownID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(KeyDownID, value); }
		}

		[Design.ClientSideEventArguments("oButton, oEvent")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_KeyUp")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string KeyUp
		{
			get { object o = ViewState[KeyUpID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(KeyUpID, value); }
		}

		[Shared.LocalizedDescription("LD_ClientSideEvents_Focus")]
		[NotifyParentProperty(true)]
		[Design.ClientSideEventArguments("oButton, oEvent")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[DefaultValue("")]
		public string Focus
		{
			get { object o = ViewState[FocusID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(FocusID, value); }
		}

		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[Design.ClientSideEventArguments("oButton, oEvent")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_Blur")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		public string Blur
		{
			get { object o = ViewState[BlurID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(BlurID, value); }
		}

		[Design.ClientSideEventArguments("oButton, oEvent")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseDown")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[DefaultValue("")]
		public string MouseDown
		{
			get { object o = ViewState[MouseDownID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(MouseDownID, value); }
		}

		[DefaultValue("")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseUp")]
		[NotifyParentProperty(true)]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[Design.ClientSideEventArguments("oButton, oEvent")]
		public string MouseUp
		{
			get { object o = ViewState[MouseUpID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(MouseUpID, value); }
		}

		[Design.ClientSideEventArguments("oButton, oEvent")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseMove")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string MouseMove
		{
			get { object o = ViewState[MouseMoveID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(MouseMoveID, value); }
		}

		[Design.ClientSideEventArguments("oButton, oEvent")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseOut")]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		public string MouseOut
		{
			get { object o = ViewState[MouseOutID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(MouseOutID, value); }
		}

		[Design.ClientSideEventArguments("oButton, oEvent")]
		[Shared.LocalizedDescription("LD_ClientSideEvents_MouseOver")]
		[DefaultValue("")]
		[Editor(ClientSideEventEditor, typeof(UITypeEditor))]
		[NotifyParentProperty(true)]
		public string MouseOver
		{
			get { object o = ViewState[MouseOverID]; return o is string ? (string)o : string.Empty; }
			set { SetVal(MouseOverID, value); }
		}

		void SetVal(string id, string val)
		{
			if (val != null)
			{
				// Trim removes leading and trailing white space of any kind, not only spaces and
				// tabs.
				val = val.Trim(); //remove boths spaces and tabs
				int i = val.Length;
				// Scans from the end. i stops at the first character that is not a letter, digit
				// or underscore, or reaches -1 when every character passes. For " onClick "
				// trimmed to "onClick", i ends at -1 and the value is stored; for "alert(1)", the
				// scan stops at ")" and the method throws.
				while (--i>=0)
				{
					if (!char.IsLetterOrDigit(val[i]) && val[i] != '_')
						break;
				}

				// An empty or blank value passes the check and is stored as an empty string, which
				// reads back the same as an unset event.
				if (i>=0)
					throw new FormatException("Value should contain only the name of a javascript function which will be called while processing that event");
			}



			// A null value skips the check and is stored as given; the getter then returns an
			// empty string because null is not a string.
			ViewState[id] = val;
		}
		
		public override string ToString()
		{		
			string retString = string.Empty;

			if (HasData())
			{
				try
				{
					retString = Shared.SR.GetString("Button_ToString_HasData");
				}	catch(System.Resources.MissingManifestResourceException){}
			}

			return retString;
		}

		public void Reset()
		{
			if (viewState != null)
				viewState.Clear();
		}

		internal bool HasData()
		{
			// Returns early when the bag was never created or holds nothing, which avoids twelve
			// reads.
			if (!IsDataPossible(this))
				return false;

			return
				Initialize.Length>0 ||
				Click.Length>0 ||
				Blur.Length>0 ||
				Focus.Length>0 ||
				KeyDown.Length>0 ||
				KeyUp.Length>0 ||
				MouseDown.Length>0 ||
				MouseMove.Length>0 ||
				MouseOut.Length>0 ||
				MouseUp.Length>0 ||
				MouseOver.Length>0 ||
				Paint.Length>0;
		}

		public void Copy(ButtonClientSideEvents evts)
		{
			// When the source bag is empty, nothing is copied and this instance keeps its own
			// values. Otherwise every event is copied, including empty ones, so existing values
			// here are overwritten. Each copy passes through SetVal again.
			if (!IsDataPossible(evts))
				return;

			this.Initialize = evts.Initialize;
			this.Click = evts.Click;
			this.KeyUp = evts.KeyUp;
			this.KeyDown = evts.KeyDown;
			this.Blur = evts.Blur;
			this.Focus = evts.Focus;
			this.MouseDown = evts.MouseDown;
			this.MouseMove = evts.MouseMove;
			this.MouseOut = evts.MouseOut;
			this.MouseUp = evts.MouseUp;
			this.MouseOver = evts.MouseOver;
			this.Paint = evts.Paint;
		}

		internal static bool IsDataPossible(ButtonClientSideEvents evts)
		{
			// A bag that exists but has no entries counts as no data.
			return evts != null && evts.viewState != null && evts.viewState.Count > 0;
		}

		internal StateBag ViewState
		{
			get 
			{
				if (viewState == null)
				{
					// Created on demand; if tracking has already begun, the bag tracks from the
					// start, so later sets are saved.
					viewState = new StateBag(false);
					if (isTrackingViewState) 
						((IStateManager)viewState).TrackViewState();
				}
				return viewState;
			}
		}


		#region IStateManager

		bool IStateManager.IsTrackingViewState { get { return isTrackingViewState; } }

		/// <summary>
		/// Loading goes through the ViewState getter, so the bag is created if it does not exist
		/// yet.
		/// </summary>
		void IStateManager.LoadViewState(object savedState) { ((IStateManager)ViewState).LoadViewState(savedState); }

		object IStateManager.SaveViewState()
		{
			// Returns null when no bag exists.
			return viewState != null ? ((IStateManager)viewState).SaveViewState() : null;
		}

		void IStateManager.TrackViewState()
		{
			// Repeated calls return here and do no work.
			if (isTrackingViewState) return;

			isTrackingViewState = true;
			if (viewState != null) ((IStateManager)viewState).TrackViewState();		
		}

		#endregion IStateManager
	}
}
