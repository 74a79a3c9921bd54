/*
 * Wraps a SqlDataReader through its base class and reads columns by name. Each named getter turns
 * the name into an ordinal with Ordinal, reads the raw value with the base Get, and converts it
 * with the invariant culture. A null from Get becomes the type's default. Two name-to-ordinal maps
 * are built from the current result set on the first named lookup and are dropped by NextResult,
 * so the next set builds its own. The implicit conversion lets a plain SqlDataReader be passed
 * wherever this type is expected.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;

namespace Syvetix
{
    /// <summary>
    /// The typed, null-tolerant reader of the older code, built on GSSqlDataReader2. Unlike it,
    /// columns are found as SqlDataReader.GetOrdinal finds them (the first exact match, else the
    /// first match ignoring case) and may be written qualified ("r.[Checksum]",
    /// "gts.TaxType", "[PAYTYPE]"); values are converted to the asked type rather than unboxed;
    /// and the indexers give DBNull.Value for NULL, as SqlDataReader does.
    /// </summary>
    public class GSSqlDataReader : SqlUtils2.GSSqlDataReader2
    {
        /// <summary>
        /// Case-insensitive map from column name to ordinal. It stays null until the first named
        /// lookup, and it is always built and cleared together with exactOrdinals.
        /// </summary>
        private Dictionary<string, int> ordinals;
        /// <summary>
        /// Case-sensitive map. It is checked first, so a name whose case matches exactly wins over
        /// a column that differs only in case.
        /// </summary>
        private Dictionary<string, int> exactOrdinals;

        public GSSqlDataReader(SqlDataReader sqlDataReader) : base(sqlDataReader)
        {
        }

        public static implicit operator GSSqlDataReader(SqlDataReader sdr)
        {
            return new GSSqlDataReader(sdr);
        }

        /// <summary>
        /// Because this is declared with new, it only runs when called through a GSSqlDataReader
        /// reference. Clearing the maps first makes names resolve against the next result set's
        /// columns instead of the previous one's.
        /// </summary>
        public new bool NextResult()
        {
            ordinals = exactOrdinals = null;
            return base.NextResult();
        }

        public new object this[string name]
        {
            get { return Value(name) ?? DBNull.Value; }
        }

        public new object this[int index]
        {
            get { return Get(index) ?? DBNull.Value; }
        }

        public new string GetString(string name)
        {
            // NULL gives null, and other values lose their surrounding spaces, so a char(10) value
            // " ABC " gives "ABC".
            return Value(name)?.ToString().Trim();
        }

        public new int GetInt(string name)
        {
            object value = Value(name);
            // Convert rounds fractional values to even, so 2.5 gives 2 and 3.5 gives 4. Text such
            // as "42" is parsed, and values outside the int range throw OverflowException.
            return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public new int GetInt(int index)
        {
            object value = Get(index);
            return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        public new short GetShort(string name)
        {
            object value = Value(name);
            // Values outside -32768..32767 throw OverflowException rather than wrapping.
            return value == null ? (short)0 : Convert.ToInt16(value, CultureInfo.InvariantCulture);
        }

        public new long GetLong(string name)
        {
            object value = Value(name);
            return value == null ? 0L : Convert.ToInt64(value, CultureInfo.InvariantCulture);
        }

        public new decimal GetDecimal(string name)
        {
            object value = Value(name);
            return value == null ? 0M : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// NULL gives false; numbers are true when not 0, text when "True" or a non-zero number.
        /// </summary>
        public new bool GetBool(string name)
        {
            object value = Value(name);
            if (value == null)
                return false;
            string text = value as string;
            // Non-text values such as a bit column or a number go straight to Convert.ToBoolean.
            if (text == null)
                return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            bool result;
            decimal number;
            // bool.TryParse ignores case, so "TRUE" and " false " both parse. Other text falls
            // through to the number test, where "0.00" gives false and "2" gives true; text such
            // as "yes" throws.
            if (bool.TryParse(text.Trim(), out result))
                return result;
            if (decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return number != 0;
            throw new FormatException(string.Format("The value '{0}' of column '{1}' is not a boolean.", text, name));
        }

        /// <summary>
        /// NULL gives DateMinValue (1900-01-01).
        /// </summary>
        public DateTime GetDate(string name)
        {
            object value = Value(name);
            if (value == null)
                return SqlUtils2.DateMinValue;
            // The offset is dropped, so 10:00 +02:00 gives 10:00.
            if (value is DateTimeOffset)
                return ((DateTimeOffset)value).DateTime;
            return Convert.ToDateTime(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A datetime column is taken as local time; NULL gives DateMinValue.
        /// </summary>
        public DateTimeOffset GetDateTimeOffset(string name)
        {
            object value = Value(name);
            if (value is DateTimeOffset)
                return (DateTimeOffset)value;
            // A plain DateTime gets the local time zone's offset for that moment.
            return new DateTimeOffset(value == null ? SqlUtils2.DateMinValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture));
        }

        private object Value(string name)
        {
            return Get(Ordinal(name));
        }

        /// <summary>
        /// Lookup order: exact name, name ignoring case, then the same two tries on the name
        /// stripped by BareName. An unknown name throws.
        /// </summary>
        private int Ordinal(string name)
        {
            if (ordinals == null)
            {
                ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                exactOrdinals = new Dictionary<string, int>(StringComparer.Ordinal);
                for (int i = 0; i < FieldCount; i++)
                {
                    // Only the first column of a name is kept, so with two "ID" columns at 0 and
                    // 3, "ID" resolves to 0.
                    if (!ordinals.ContainsKey(GetName(i)))
                        ordinals.Add(GetName(i), i);
                    if (!exactOrdinals.ContainsKey(GetName(i)))
                        exactOrdinals.Add(GetName(i), i);
                }
            }

            int ordinal;
            if (exactOrdinals.TryGetValue(name, out ordinal) || ordinals.TryGetValue(name, out ordinal)
                || exactOrdinals.TryGetValue(BareName(name), out ordinal) || ordinals.TryGetValue(BareName(name), out ordinal))
                return ordinal;
            throw new Exception(string.Format("The column '{0}' does not exist in the GSSqlDataReader.", name));
        }

        /// <summary>
        /// "r.[Checksum]" gives "Checksum".
        /// </summary>
        private static string BareName(string name)
        {
            // The backward search for the dot starts before a closing bracket's "[", so a dot
            // inside brackets is not split on. "r.[Checksum]" finds the dot at 1 and gives
            // "Checksum", "[PAYTYPE]" finds none and gives "PAYTYPE", and "[a.b]" gives "a.b".
            int dot = name.LastIndexOf('.', name.EndsWith("]") ? name.LastIndexOf('[') : name.Length - 1);
            return name.Substring(dot + 1).Trim('[', ']');
        }
    }
}
