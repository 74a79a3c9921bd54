using System;
using System.Data.SqlClient;

namespace Syvetix.GSUtils
{
	public static class SqlCommandExtensions
	{
		/// <summary>
		/// The first column of the first row as text; null for no row or NULL.
		/// </summary>
		public static string ExecuteScalarString(this SqlCommand cmd)
		{
			object value = cmd.ExecuteScalar();
			return value == null || value == DBNull.Value ? null : value.ToString();
		}
	}
}
