using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// The button control that owns the alignments, the appearance and the client-side events; the
	/// alignments live in its own view state, the other two are saved beside it.
	/// </summary>
	public class WebButtonBase : WebControl
	{
		ButtonAlignments alignments;
		ButtonAppearance appearance;
		ButtonClientSideEvents clientSideEvents;

		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonAlignments Alignments
		{
			get
			{
				if (alignments == null)
					alignments = new ButtonAlignments(this);
				return alignments;
			}
		}

		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonAppearance Appearance
		{
			get
			{
				if (appearance == null)
					appearance = new ButtonAppearance(this, "Appearance", IsTrackingViewState);
				return appearance;
			}
		}

		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ButtonClientSideEvents ClientSideEvents
		{
			get
			{
				if (clientSideEvents == null)
					clientSideEvents = new ButtonClientSideEvents(IsTrackingViewState);
				return clientSideEvents;
			}
		}

		internal StateBag GetBag()
		{
			return ViewState;
		}

		/// <summary>
		/// Tells the designer, when there is one, that property propName of this button changed.
		/// </summary>
		internal void UpdateDesigner(string propName)
		{
			if (Site == null || !Site.DesignMode)
				return;

			IComponentChangeService service =
				(IComponentChangeService)Site.GetService(typeof(IComponentChangeService));
			if (service != null)
				service.OnComponentChanged(this, TypeDescriptor.GetProperties(this)[propName], null, null);
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (appearance != null) ((IStateManager)appearance).TrackViewState();
			if (clientSideEvents != null) ((IStateManager)clientSideEvents).TrackViewState();
		}

		/// <summary>
		/// The button's own state, the appearance's and the events' in one triplet; null when all
		/// three are null.
		/// </summary>
		protected override object SaveViewState()
		{
			object baseState = base.SaveViewState();
			object appearanceState = appearance == null ? null : ((IStateManager)appearance).SaveViewState();
			object eventsState = clientSideEvents == null ? null : ((IStateManager)clientSideEvents).SaveViewState();

			if (baseState == null && appearanceState == null && eventsState == null)
				return null;
			return new Triplet(baseState, appearanceState, eventsState);
		}

		protected override void LoadViewState(object savedState)
		{
			if (savedState == null)
				return;

			Triplet state = (Triplet)savedState;
			base.LoadViewState(state.First);
			if (state.Second != null)
				((IStateManager)Appearance).LoadViewState(state.Second);
			if (state.Third != null)
				((IStateManager)ClientSideEvents).LoadViewState(state.Third);
		}
	}
}
