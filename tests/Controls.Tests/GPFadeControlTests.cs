/*
 * Checks GPFadeControl used in two ways: as a progress bar, where PercentToHide is the part not
 * yet done, and as selectable tiles, where clicking one tile clears its siblings unless
 * multi-selection is on.
 */
using System;
using System.Windows.Forms;
using Syvetix.Controls;
using Xunit;

namespace Controls.Tests
{
	public class GPFadeControlTests
	{
		/// <summary>
		/// Exposes the protected OnClick handler so a test can select a tile.
		/// </summary>
		private class Tile : GPFadeControl
		{
			public void Click() => OnClick(EventArgs.Empty);
		}

		/// <summary>
		/// Worked case: a value of 4 out of 10 is 40% done, which leaves 60 hidden. A maximum of 0
		/// hides everything.
		/// </summary>
		[Theory]
		[InlineData(0, 0, 100)]
		[InlineData(0, 50, 100)]
		[InlineData(4, 10, 60)]
		[InlineData(10, 10, 0)]
		public void ProgressBarHidesWhatIsNotDone(int value, int maximum, int hidden)
		{
			GPFadeControl bar = new GPFadeControl { UseAsProgressBar = true, Maximum = maximum };

			bar.Value = 0;
			for (int i = 0; i < value; i++)
				bar.Increment(1);

			Assert.Equal(hidden, bar.PercentToHide);
		}

		[Theory]
		[InlineData(false, false)]
		[InlineData(true, true)]
		public void SelectingATileDeselectsItsSiblingsUnlessMultiSelecting(bool multi, bool firstStaysSelected)
		{
			Panel panel = new Panel();
			Tile first = new Tile { AllowSelection = true, AllowMultiSelection = multi };
			Tile second = new Tile { AllowSelection = true, AllowMultiSelection = multi };
			panel.Controls.Add(first);
			panel.Controls.Add(second);

			first.Click();
			second.Click();

			Assert.Equal(firstStaysSelected, first.IsSelected);
			Assert.True(second.IsSelected);
		}
	}
}
