/*
 * Replaces a DataTable column with a new column of type TTarget whose values are computed from the
 * old ones, keeping the column's name and position.
 */
using System;
using System.Data;

namespace Syvetix.Extensions {
	public static class DataTableExtensions {
		public static void TransformColumn<TSource, TTarget>(this DataTable table, string columnName, Func<TSource, TTarget> transform) {
			// The old column is renamed to a fresh Guid string so that its name is free for the
			// new column.
			var uniqueColumnName = Guid.NewGuid().ToString();
			var columnIndex = table.Columns.IndexOf(columnName);

			table.Columns[columnIndex].ColumnName = uniqueColumnName;
			table.Columns.Add(new DataColumn(columnName, typeof(TTarget)));
			var newColIndex = table.Columns.IndexOf(columnName);
			for(var i = 0; i < table.Rows.Count; i++) {
				// Each cell is cast to TSource before transform runs, so a cell of another type
				// throws InvalidCastException.
				table.Rows[i][newColIndex] = transform((TSource)table.Rows[i][columnIndex]);
			}

			table.Columns.RemoveAt(columnIndex);
			newColIndex = table.Columns.IndexOf(columnName);
			// Example: transforming B in A,B,C adds the new B at index 3, removing the old B at
			// index 1 leaves A,C,B, and SetOrdinal(1) restores A,B,C.
			table.Columns[newColIndex].SetOrdinal(columnIndex);
		}
	}
}
