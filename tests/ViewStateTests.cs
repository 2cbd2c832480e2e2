/*
 * Checks that a button's state survives a save and load: a tracking button with alignments,
 * appearance parts and a click handler set is saved, sent through ObjectStateFormatter and loaded
 * into a new button. Other tests expect an untouched button to save null, and the appearance to
 * save either an array of slots ending at the last set part or, with only its own values set, one
 * object that is not an array. TestButton opens the protected view state methods to the tests.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.WebControls.Buttons;
using Xunit;

namespace WebUI.Buttons.Tests
{
	public class ViewStateTests
	{
		[Fact]
		public void ANewButtonLoadsWhatATrackingButtonSaved()
		{
			TestButton button = new TestButton();
			// Tracking must start before the values are set, or they are not dirty and are not
			// saved.
			button.TrackState();
			button.Alignments.HorizontalAll = HorizontalAlign.Right;
			button.Appearance.ContentShift = ButtonContentShiftType.Down;
			button.Appearance.Style.ForeColor = Color.Blue;
			button.Appearance.Style.CustomRules = "cursor:pointer";
			button.Appearance.Image.Url = "up.gif";
			button.Appearance.InnerBorder.Width = Unit.Pixel(2);
			button.ClientSideEvents.Click = "onClick";

			// As a page does, the state goes through the view state's own text form.
			ObjectStateFormatter formatter = new ObjectStateFormatter();
			// The round trip also proves that every part of the state is of a type the formatter
			// can write.
			object state = formatter.Deserialize(formatter.Serialize(button.SaveState()));
			TestButton next = new TestButton();
			// LoadViewState unpacks the Triplet and creates Appearance and ClientSideEvents as it
			// needs them.
			next.LoadState(state);

			Assert.Equal(HorizontalAlign.Right, next.Alignments.HorizontalAll);
			Assert.Equal(ButtonContentShiftType.Down, next.Appearance.ContentShift);
			Assert.Equal(Color.Blue, next.Appearance.Style.ForeColor);
			Assert.Equal("cursor:pointer", next.Appearance.Style.CustomRules);
			Assert.Equal("up.gif", next.Appearance.Image.Url);
			Assert.Equal(Unit.Pixel(2), next.Appearance.InnerBorder.Width);
			Assert.Equal("onClick", next.ClientSideEvents.Click);
		}

		[Fact]
		public void AnUntouchedButtonSavesNothing()
		{
			TestButton button = new TestButton();
			button.TrackState();
			// With nothing set, the base state and the two parts that were never created are all
			// null, so no Triplet is made.
			Assert.Null(button.SaveState());
		}

		[Fact]
		public void TheAppearanceSavesOnlyTheSlotsUpToTheLastSetPart()
		{
			// The owner is passed as null, and true makes it track from the start.
			IStateManager appearance = new ButtonAppearance(null, "Appearance", true);
			Assert.Null(appearance.SaveViewState());

			((ButtonAppearance)appearance).Style.CustomRules = "cursor:pointer";
			object[] state = (object[])appearance.SaveViewState();
			// Only the style is set, so two slots are expected with the first null; no slots
			// follow the last set part.
			Assert.Equal(2, state.Length);
			Assert.Null(state[0]);
			ButtonAppearance loaded = new ButtonAppearance(null, "Appearance", false);
			((IStateManager)loaded).LoadViewState(state);
			Assert.Equal("cursor:pointer", loaded.Style.CustomRules);

			appearance = new ButtonAppearance(null, "Appearance", true);
			((ButtonAppearance)appearance).ContentShift = ButtonContentShiftType.Left;
			object bag = appearance.SaveViewState();
			// With only ContentShift set, the state is expected not to be an array, so loading
			// must tell the two forms apart.
			Assert.False(bag is object[]);
			loaded = new ButtonAppearance(null, "Appearance", false);
			((IStateManager)loaded).LoadViewState(bag);
			Assert.Equal(ButtonContentShiftType.Left, loaded.ContentShift);
		}

		/// <summary>
		/// Exposes the button's protected view state methods, as the page calls them.
		/// </summary>
		class TestButton : WebButtonBase
		{
			public void TrackState() { TrackViewState(); }
			public object SaveState() { return SaveViewState(); }
			public void LoadState(object state) { LoadViewState(state); }
		}
	}
}
