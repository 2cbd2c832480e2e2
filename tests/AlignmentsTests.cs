/*
 * Checks on a new button that alignment values read back as they were set, that ToString gives
 * "(settings changed)" after a change and an empty string otherwise, and that Reset brings the
 * values back to their defaults.
 */
using System;
using System.Web.UI.WebControls;
using Infragistics.WebUI.WebControls.Buttons;
using Xunit;

namespace WebUI.Buttons.Tests
{
	public class AlignmentsTests
	{
		[Fact]
		public void ValuesSetOnAButtonReadBackAndAreSummedUpUntilReset()
		{
			WebButtonBase button = new WebButtonBase();
			Assert.Equal("", button.Alignments.ToString());

			button.Alignments.HorizontalAll = HorizontalAlign.Left;
			button.Alignments.VerticalAll = VerticalAlign.Top;
			button.Alignments.VerticalImage = VerticalAlign.Bottom;
			button.Alignments.TextImage = ButtonTextImageAlign.ImageTop;

			Assert.Equal(HorizontalAlign.Left, button.Alignments.HorizontalAll);
			Assert.Equal(VerticalAlign.Top, button.Alignments.VerticalAll);
			Assert.Equal(VerticalAlign.Bottom, button.Alignments.VerticalImage);
			Assert.Equal(ButtonTextImageAlign.ImageTop, button.Alignments.TextImage);
			Assert.Equal("(settings changed)", button.Alignments.ToString());

			button.Alignments.Reset();
			// After Reset, HorizontalAll is expected to read Center and TextImage ImageLeft, even
			// though neither had been set to those values.
			Assert.Equal(HorizontalAlign.Center, button.Alignments.HorizontalAll);
			Assert.Equal(ButtonTextImageAlign.ImageLeft, button.Alignments.TextImage);
			Assert.Equal("", button.Alignments.ToString());
		}
	}
}
