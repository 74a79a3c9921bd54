/*
 * Tests the search behaviour of SearchableDataGridView on a shown three-row grid. Keys typed in
 * any cell go to that column's search text in row 0, and only the data rows that match every
 * column's search text stay visible. Backspace, the delayed filter timer and the FilterValues
 * binding are covered too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Syvetix.Controls;
using Xunit;

namespace Controls.Tests
{
	public sealed class SearchableGridTests : IDisposable
	{
		/// <summary>
		/// Feeds each character through the protected OnKeyPress handler, as typing would.
		/// </summary>
		private class Grid : SearchableDataGridView
		{
			public void Type(string keys)
			{
				foreach (char key in keys)
					OnKeyPress(new KeyPressEventArgs(key));
			}
		}

		private readonly Form form = new Form();
		private readonly Grid grid = new Grid { AllowUserToAddRows = false };

		public SearchableGridTests()
		{
			grid.Columns.Add("City", "City");
			grid.Columns.Add("State", "State");
			foreach (string[] place in new[] { new[] { "Columbus", "OH" }, new[] { "Cleveland", "OH" }, new[] { "Austin", "TX" } })
			{
				DataGridViewRow row = grid.Rows[grid.Rows.Add()];
				row.Cells["City"].Value = place[0];
				row.Cells["State"].Value = place[1];
				row.ReadOnly = true;
				// The IncludeRow check cells belong to a column the grid supplies itself, and they
				// stay editable while the rest of the row is read-only.
				row.Cells["IncludeRow"].ReadOnly = false;
			}
			form.Controls.Add(grid);
			form.Show();
		}

		public void Dispose() => form.Dispose();

		private string[] VisibleCities()
		{
			// Skips row 0, which holds the search texts, and returns the cities still visible.
			return grid.Rows.Cast<DataGridViewRow>().Skip(1).Where(r => r.Visible).Select(r => (string)r.Cells["City"].Value).ToArray();
		}

		/// <summary>
		/// Filtering is case-insensitive and texts from different columns combine. For example,
		/// "land" with "tx" matches nothing, because Cleveland is in OH.
		/// </summary>
		[Theory]
		[InlineData("City", "CO", "State", "", new[] { "Columbus" })]
		[InlineData("City", "c", "State", "oh", new[] { "Columbus", "Cleveland" })]
		[InlineData("City", "", "State", "tx", new[] { "Austin" })]
		[InlineData("City", "land", "State", "tx", new string[0])]
		public void TypingFiltersRowsByEveryColumnsSearchText(string column1, string text1, string column2, string text2, string[] expected)
		{
			grid.CurrentCell = grid.Rows[1].Cells[column1];
			grid.Type(text1);
			grid.CurrentCell = grid.Rows[0].Cells[column2];
			grid.Type(text2);

			Assert.Equal(expected, VisibleCities());
			// The typed text is stored in row 0 of its column, whichever row had the focus.
			Assert.Equal(text1, Convert.ToString(grid.Rows[0].Cells[column1].Value));
		}

		[Fact]
		public void BackspaceWidensTheFilterAgain()
		{
			grid.CurrentCell = grid.Rows[1].Cells["City"];
			grid.Type("clev");
			Assert.Equal(new[] { "Cleveland" }, VisibleCities());

			// Three backspaces turn "clev" back into "c", so Columbus shows again.
			grid.Type("\b\b\b");

			Assert.Equal(new[] { "Columbus", "Cleveland" }, VisibleCities());
		}

		[Theory]
		[InlineData(false, new[] { "Austin" })]
		[InlineData(true, new[] { "Columbus", "Cleveland", "Austin" })]
		public void DelayedFilterRunsOnlyIfItsTimerIsNotStopped(bool stop, string[] expected)
		{
			grid.FilterDelay = TimeSpan.FromMilliseconds(30);
			grid.CurrentCell = grid.Rows[1].Cells["City"];
			grid.Type("aus");
			// While the delay runs, typing "aus" has not filtered anything yet.
			Assert.Equal(3, VisibleCities().Length);

			if (stop)
				grid.StopFilterTimer();
			// Pumps messages for about 200 ms, well past the 30 ms delay, so the timer can fire
			// unless it was stopped.
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}

			Assert.Equal(expected, VisibleCities());
		}

		[Fact]
		public void FilterValuesAreListedAndTheirCheckBoxesKeepIsSelected()
		{
			grid.Columns.Add("Value", "Value");
			grid.Columns.Add("InternalValue", "InternalValue");
			List<FilterBoxValue> values = new List<FilterBoxValue>
			{
				new FilterBoxValue { Value = "0", DisplayValue = "0 - 5" },
				new FilterBoxValue { Value = "Yes", IsSelected = true }
			};

			grid.ResetGrid();
			grid.FilterValues = values;

			// Row 0 holds the search texts and each value takes a row. DisplayValue is shown when
			// it is set and Value otherwise, while InternalValue keeps Value.
			Assert.Equal(3, grid.Rows.Count);
			Assert.Equal("0 - 5", grid.Rows[1].Cells["Value"].Value);
			Assert.Equal("0", grid.Rows[1].Cells["InternalValue"].Value);
			Assert.Equal("Yes", grid.Rows[2].Cells["Value"].Value);
			Assert.Equal(true, grid.Rows[2].Cells["IncludeRow"].Value);

			grid.Rows[1].Cells["IncludeRow"].Value = true;
			grid.Rows[2].Cells["IncludeRow"].Value = false;

			// Ticking a row's check box writes through to IsSelected on the matching
			// FilterBoxValue.
			Assert.True(values[0].IsSelected);
			Assert.False(values[1].IsSelected);
		}
	}
}
