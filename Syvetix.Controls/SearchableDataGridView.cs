using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.Controls
{
	/// <summary>
	/// DataGridView with an "IncludeRow" check box column and a search row (row 0, frozen at the
	/// top). Typing while the grid has focus writes into the search row under the current column;
	/// after FilterDelay (at once when null) only the rows whose cells contain every column's
	/// search text stay visible. With FilterValues the grid lists those values and keeps each
	/// one's IsSelected in step with its check box.
	/// </summary>
	public class SearchableDataGridView : DataGridView
	{
		public const string IncludeRowColumnName = "IncludeRow";

		private readonly Timer filterTimer = new Timer();
		private List<FilterBoxValue> filterValues;
		private int lastSearchColumn = -1;

		public SearchableDataGridView()
		{
			Columns.Add(new DataGridViewCheckBoxColumn
			{
				Name = IncludeRowColumnName,
				HeaderText = "",
				Width = 30,
				AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
				Resizable = DataGridViewTriState.False
			});
			AddSearchRow();
			filterTimer.Tick += filterTimer_Tick;
		}

		public TimeSpan? FilterDelay { get; set; }

		public List<FilterBoxValue> FilterValues
		{
			get { return filterValues; }
			set
			{
				filterValues = null;
				RemoveDataRows();
				if (value != null)
				{
					bool hasValue = Columns.Contains("Value");
					bool hasInternal = Columns.Contains("InternalValue");
					foreach (FilterBoxValue item in value)
					{
						DataGridViewRow row = Rows[Rows.Add()];
						row.Tag = item;
						row.Cells[IncludeRowColumnName].Value = item.IsSelected;
						if (hasValue)
							row.Cells["Value"].Value = item.DisplayValue ?? item.Value;
						if (hasInternal)
							row.Cells["InternalValue"].Value = item.Value;
					}
				}
				filterValues = value;
				ApplyFilter();
			}
		}

		/// <summary>
		/// Empties the grid and its search row.
		/// </summary>
		public void ResetGrid()
		{
			StopFilterTimer();
			filterValues = null;
			Rows.Clear();
			AddSearchRow();
			lastSearchColumn = -1;
		}

		public void StopFilterTimer()
		{
			filterTimer.Stop();
		}

		internal DataGridViewRow SearchRow => Rows[0];

		private void AddSearchRow()
		{
			DataGridViewRow row = new DataGridViewRow();
			row.CreateCells(this);
			// The search row has no check box. Its cells are swapped before the row joins the grid,
			// where they can no longer be replaced everywhere.
			int include = Columns[IncludeRowColumnName].Index;
			row.Cells.RemoveAt(include);
			row.Cells.Insert(include, new DataGridViewTextBoxCell());
			Rows.Insert(0, row);
			row = Rows[0];
			row.ReadOnly = true;
			row.Frozen = true;
			row.DefaultCellStyle.BackColor = Color.LightYellow;
			row.DefaultCellStyle.SelectionBackColor = Color.LightYellow;
			row.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
		}

		private void RemoveDataRows()
		{
			if (CurrentCell != null && CurrentCell.RowIndex > 0)
				CurrentCell = null;
			while (Rows.Count > 1)
				Rows.RemoveAt(Rows.Count - 1);
		}

		protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
		{
			// Sorting would move the search row.
			e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
			base.OnColumnAdded(e);
		}

		#region Typing into the search row

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			int column = SearchColumnFor(CurrentCell);
			bool typed = e.KeyChar == '\b' || !char.IsControl(e.KeyChar);
			if (column < 0 || !typed || IsCurrentCellInEditMode || (e.KeyChar == ' ' && CurrentCell.OwningColumn is DataGridViewCheckBoxColumn && CurrentCell.RowIndex > 0))
			{
				base.OnKeyPress(e);
				return;
			}
			DataGridViewCell cell = SearchRow.Cells[column];
			string text = Convert.ToString(cell.Value);
			if (e.KeyChar == '\b')
				text = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
			else
				text += e.KeyChar;
			cell.Value = text;
			lastSearchColumn = column;
			e.Handled = true;
			StartFilter();
		}

		/// <summary>
		/// The search cell that typing goes to: the current text column, else the last one typed
		/// into, else the first visible text column. -1 when typing should reach the cell itself.
		/// </summary>
		private int SearchColumnFor(DataGridViewCell current)
		{
			if (current == null || Rows.Count == 0)
				return -1;
			// An editable data cell takes the keystroke itself.
			if (current.RowIndex > 0 && !current.ReadOnly && !(current.OwningColumn is DataGridViewCheckBoxColumn))
				return -1;
			if (IsSearchable(current.OwningColumn))
				return current.ColumnIndex;
			if (lastSearchColumn >= 0 && lastSearchColumn < Columns.Count && IsSearchable(Columns[lastSearchColumn]))
				return lastSearchColumn;
			foreach (DataGridViewColumn column in Columns)
				if (IsSearchable(column))
					return column.Index;
			return -1;
		}

		private static bool IsSearchable(DataGridViewColumn column)
		{
			return column.Visible && !(column is DataGridViewCheckBoxColumn);
		}

		private void StartFilter()
		{
			filterTimer.Stop();
			if (FilterDelay == null)
			{
				ApplyFilter();
				return;
			}
			filterTimer.Interval = Math.Max(1, (int)FilterDelay.Value.TotalMilliseconds);
			filterTimer.Start();
		}

		private void filterTimer_Tick(object sender, EventArgs e)
		{
			filterTimer.Stop();
			ApplyFilter();
		}

		/// <summary>
		/// Shows the data rows that contain every search text (case-insensitive) in its column.
		/// </summary>
		internal void ApplyFilter()
		{
			if (Rows.Count == 0)
				return;
			List<KeyValuePair<int, string>> searches = new List<KeyValuePair<int, string>>();
			foreach (DataGridViewColumn column in Columns)
			{
				string text = Convert.ToString(SearchRow.Cells[column.Index].Value);
				if (IsSearchable(column) && text.Length > 0)
					searches.Add(new KeyValuePair<int, string>(column.Index, text));
			}

			// A row holding the current cell cannot be hidden; typing happens in the search row.
			if (CurrentCell != null && CurrentCell.RowIndex > 0)
				CurrentCell = SearchRow.Cells[lastSearchColumn >= 0 ? lastSearchColumn : CurrentCell.ColumnIndex];

			for (int i = 1; i < Rows.Count; i++)
			{
				DataGridViewRow row = Rows[i];
				bool visible = true;
				foreach (KeyValuePair<int, string> search in searches)
				{
					string cellText = Convert.ToString(row.Cells[search.Key].Value);
					if (cellText.IndexOf(search.Value, StringComparison.OrdinalIgnoreCase) < 0)
					{
						visible = false;
						break;
					}
				}
				row.Visible = visible;
			}
		}

		#endregion

		#region Include check boxes

		protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
		{
			base.OnCurrentCellDirtyStateChanged(e);
			// A check box counts as changed as soon as it is clicked, not when the cell is left.
			if (IsCurrentCellDirty && CurrentCell.OwningColumn is DataGridViewCheckBoxColumn)
				CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (e.RowIndex > 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex].Name == IncludeRowColumnName
				&& Rows[e.RowIndex].Tag is FilterBoxValue item && filterValues != null)
			{
				item.IsSelected = Convert.ToBoolean(Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				filterTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
