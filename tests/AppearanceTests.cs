/*
 * Checks a button's appearance: which single settings make HasData true, what Reset keeps with and
 * without the image, which parts CopyFrom carries over, and how FillCustomRules picks values out
 * of the custom CSS text. Filled builds an appearance with every part set, for the Reset and
 * CopyFrom tests.
 */
using System;
using System.Drawing;
using Infragistics.WebUI.WebControls.Buttons;
using Xunit;

namespace WebUI.Buttons.Tests
{
	public class AppearanceTests
	{
		[Fact]
		public void EachPartAloneMakesHasDataTrue()
		{
			WebButtonBase button = new WebButtonBase();
			Assert.False(button.Appearance.HasData());
			Assert.Equal("", button.Appearance.ToString());

			button.Appearance.ContentShift = ButtonContentShiftType.Down;
			Assert.True(button.Appearance.HasData());
			Assert.Equal("(settings changed)", button.Appearance.ToString());

			button = new WebButtonBase();
			button.Appearance.Style.CustomRules = "cursor:pointer";
			Assert.True(button.Appearance.HasData());

			button = new WebButtonBase();
			button.Appearance.Image.Width = 10;
			// An image width alone is expected not to count as data; HasData turns true only once
			// the url is set.
			Assert.False(button.Appearance.HasData());
			button.Appearance.Image.Url = "up.gif";
			Assert.True(button.Appearance.HasData());

			button = new WebButtonBase();
			button.Appearance.InnerBorder.Color = Color.Red;
			Assert.True(button.Appearance.HasData());
		}

		[Fact]
		public void ResetWithoutImageKeepsTheImageAndClearsTheRest()
		{
			ButtonAppearance appearance = Filled();

			// Reset(false) keeps the image but clears the shift, the style with its custom rules
			// and the inner border; the plain Reset then clears the image too.
			appearance.Reset(false);
			Assert.Equal("up.gif", appearance.Image.Url);
			Assert.Equal(ButtonContentShiftType.NotSet, appearance.ContentShift);
			Assert.Equal("", appearance.Style.CustomRules);
			Assert.True(appearance.Style.ForeColor.IsEmpty);
			Assert.True(appearance.InnerBorder.IsEmpty());

			appearance.Reset();
			Assert.False(appearance.HasData());
		}

		[Fact]
		public void CopyFromCopiesStyleBorderAndImageButNotTheContentShift()
		{
			WebButtonBase button = new WebButtonBase();
			button.Appearance.ContentShift = ButtonContentShiftType.Left;
			button.Appearance.CopyFrom(Filled());

			Assert.Equal(Color.Blue, button.Appearance.Style.ForeColor);
			Assert.Equal("color:Red", button.Appearance.Style.CustomRules);
			Assert.Equal(Color.Red, button.Appearance.InnerBorder.Color);
			Assert.Equal("up.gif", button.Appearance.Image.Url);
			Assert.Equal("up", button.Appearance.Image.AlternateText);
			// The target's own Left is expected to end as NotSet, neither kept nor replaced by the
			// source's Up.
			Assert.Equal(ButtonContentShiftType.NotSet, button.Appearance.ContentShift);
		}

		[Fact]
		public void FillCustomRulesFindsEachNameCaseAndSpaceInsensitively()
		{
			WebButtonBase button = new WebButtonBase();
			// Case and spacing differ from the names looked up: "Color :Red" must match "color:",
			// and the value is expected back lower-cased as "red".
			button.Appearance.Style.CustomRules = "Color :Red; x:1";

			button.Appearance.FillCustomRules(new string[] { "color:", "y:", "x:" });
			Assert.Equal("red", button.Appearance.GetCustomRule(0));
			// Results are indexed in the order of the names passed in, and a name missing from the
			// rules gives null.
			Assert.Null(button.Appearance.GetCustomRule(1));
			Assert.Equal("1", button.Appearance.GetCustomRule(2));

			// Each call replaces the earlier results, so index 0 now stands for "y:" and is null.
			button.Appearance.FillCustomRules(new string[] { "y:" });
			Assert.Null(button.Appearance.GetCustomRule(0));
		}

		/// <summary>
		/// Each call makes its own button, so a copy source and target never share state.
		/// </summary>
		static ButtonAppearance Filled()
		{
			ButtonAppearance appearance = new WebButtonBase().Appearance;
			appearance.ContentShift = ButtonContentShiftType.Up;
			appearance.Style.ForeColor = Color.Blue;
			appearance.Style.CustomRules = "color:Red";
			appearance.InnerBorder.Color = Color.Red;
			appearance.Image.Url = "up.gif";
			appearance.Image.AlternateText = "up";
			return appearance;
		}
	}
}
