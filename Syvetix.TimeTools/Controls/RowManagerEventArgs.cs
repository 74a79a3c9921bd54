using System;

namespace Syvetix.TimeTools.Controls
{
	public class RowManagerEventArgs<T> : EventArgs
	{
		public RowManagerEventArgs(int currentRowCount)
		{
			CurrentRowCount = currentRowCount;
		}

		/// <summary>
		/// Rows in the editor, counting its column header row.
		/// </summary>
		public int CurrentRowCount { get; }
	}
}
