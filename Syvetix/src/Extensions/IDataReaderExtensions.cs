using System;
using System.Data;
using System.Text;

namespace Syvetix.Extensions
{
    /// <summary>
    /// Getters that return a caller default when the column holds DBNull. The reader and column
    /// index are not checked, and a type mismatch still throws from the underlying Get call.
    /// </summary>
    public static class IDataReaderExtensions
    {
        // Null-safe method because DataSets can contain nulls.
        public static bool SafeGetBoolean(this IDataReader reader, int i, bool defaultValue = false)
        {
            // IsDBNull is checked first because the typed getters throw on DBNull instead of
            // returning a value.
            return !reader.IsDBNull(i) ? reader.GetBoolean(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static byte SafeGetByte(this IDataReader reader, int i, byte defaultValue = default(byte))
        {
            return !reader.IsDBNull(i) ? reader.GetByte(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static long SafeGetBytes(this IDataReader reader, int i, long fieldOffset, byte[] buffer, int bufferOffset, int length, long defaultValue = default(long))
        {
            // On DBNull nothing is read and the buffer is left unchanged. defaultValue stands in
            // for the byte count.
            return !reader.IsDBNull(i) ? reader.GetBytes(i, fieldOffset, buffer, bufferOffset, length) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static char SafeGetChar(this IDataReader reader, int i, char defaultValue = default(char))
        {
            return !reader.IsDBNull(i) ? reader.GetChar(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static long SafeGetChars(this IDataReader reader, int i, long fieldOffset, char[] buffer, int bufferOffset, int length, long defaultValue = default(long))
        {
            // On DBNull nothing is copied into buffer. defaultValue stands in for the character
            // count.
            return !reader.IsDBNull(i) ? reader.GetChars(i, fieldOffset, buffer, bufferOffset, length) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static DateTime SafeGetDateTime(this IDataReader reader, int i, DateTime defaultValue = default(DateTime))
        {
            // The default is DateTime.MinValue, not null, so a missing value and a real MinValue
            // look the same.
            return !reader.IsDBNull(i) ? reader.GetDateTime(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static decimal SafeGetDecimal(this IDataReader reader, int i, decimal defaultValue = default(decimal))
        {
            return !reader.IsDBNull(i) ? reader.GetDecimal(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static double SafeGetDouble(this IDataReader reader, int i, double defaultValue = default(double))
        {
            return !reader.IsDBNull(i) ? reader.GetDouble(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static float SafeGetFloat(this IDataReader reader, int i, float defaultValue = default(float))
        {
            return !reader.IsDBNull(i) ? reader.GetFloat(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static Guid SafeGetGuid(this IDataReader reader, int i, Guid defaultValue = default(Guid))
        {
            // The default is Guid.Empty, so a DBNull column and a stored empty Guid cannot be told
            // apart.
            return !reader.IsDBNull(i) ? reader.GetGuid(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static Int16 SafeGetInt16(this IDataReader reader, int i, Int16 defaultValue = default(Int16))
        {
            return !reader.IsDBNull(i) ? reader.GetInt16(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static Int32 SafeGetInt32(this IDataReader reader, int i, Int32 defaultValue = default(Int32))
        {
            return !reader.IsDBNull(i) ? reader.GetInt32(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static Int64 SafeGetInt64(this IDataReader reader, int i, Int64 defaultValue = default(Int64))
        {
            return !reader.IsDBNull(i) ? reader.GetInt64(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static string SafeGetString(this IDataReader reader, int i, string defaultValue = null)
        {
            // The default is null, so the caller gets null for DBNull instead of DBNull.Value.
            return !reader.IsDBNull(i) ? reader.GetString(i) : defaultValue;
        }

        // Null-safe method because DataSets can contain nulls.
        public static object SafeGetValue(this IDataReader reader, int i, object defaultValue = null)
        {
            // The default is null rather than DBNull.Value, unlike calling GetValue directly.
            return !reader.IsDBNull(i) ? reader.GetValue(i) : defaultValue;
        }
    }
}
