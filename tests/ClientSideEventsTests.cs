/*
 * Checks that an event property holds one function name with the surrounding white space trimmed,
 * that anything else throws FormatException and leaves the old value, and that Copy overwrites
 * every event from a non-empty source but leaves the target alone when the source is empty.
 */
using System;
using Infragistics.WebUI.WebControls.Buttons;
using Xunit;

namespace WebUI.Buttons.Tests
{
	public class ClientSideEventsTests
	{
		[Fact]
		public void AFunctionNameIsKeptTrimmed()
		{
			WebButtonBase button = new WebButtonBase();
			// A space and a tab on both sides are expected to be dropped; digits and underscores
			// are accepted.
			button.ClientSideEvents.Click = " \tonClick_1 ";
			Assert.Equal("onClick_1", button.ClientSideEvents.Click);
			Assert.Equal("(settings changed)", button.ClientSideEvents.ToString());
		}

		[Fact]
		public void AnythingButOneNameThrowsAndKeepsTheOldValue()
		{
			WebButtonBase button = new WebButtonBase();
			button.ClientSideEvents.MouseOver = "over";
			// Both a space inside the name and parentheses are expected to be rejected.
			Assert.Throws<FormatException>(delegate { button.ClientSideEvents.MouseOver = "on over"; });
			Assert.Throws<FormatException>(delegate { button.ClientSideEvents.MouseOver = "over()"; });
			Assert.Equal("over", button.ClientSideEvents.MouseOver);
		}

		[Fact]
		public void CopyOverwritesEveryEventUnlessTheSourceIsEmpty()
		{
			ButtonClientSideEvents source = new ButtonClientSideEvents();
			source.Click = "onClick";
			source.Paint = "onPaint";
			ButtonClientSideEvents target = new ButtonClientSideEvents();
			target.Blur = "onBlur";

			// An empty source is expected to change nothing.
			target.Copy(new ButtonClientSideEvents());
			Assert.Equal("onBlur", target.Blur);

			target.Copy(source);
			Assert.Equal("onClick", target.Click);
			Assert.Equal("onPaint", target.Paint);
			// Blur was not set on the source, so the copy is expected to overwrite it with the
			// empty string.
			Assert.Equal("", target.Blur);

			target.Reset();
			Assert.Equal("", target.Click);
			Assert.Equal("", target.ToString());
		}
	}
}
