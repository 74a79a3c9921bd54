using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Syvetix.GSUtils
{
	public static class Conversions
	{
		/// <summary>
		/// Spells an enum value's name as words: CheckYTDTaxableWageLimit gives
		/// "Check YTD Taxable Wage Limit".
		/// </summary>
		public static string EnumToString(Enum value)
		{
			return Regex.Replace(value.ToString(), "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
		}

		/// <summary>
		/// Splits a stored ZIP code into its five digits and the plus-four extension; anything
		/// but digits is ignored ("12345-6789", "123456789" and "12345 6789" give 12345 and 6789).
		/// An extension that is not exactly four digits is dropped.
		/// </summary>
		public static void FixZip(string zipIn, out string zip5, out string zip4)
		{
			string digits = new string((zipIn ?? string.Empty).Where(char.IsDigit).ToArray());
			zip5 = digits.Length > 5 ? digits.Substring(0, 5) : digits;
			zip4 = digits.Length == 9 ? digits.Substring(5) : string.Empty;
		}

		/// <summary>
		/// Lays compact JSON out one member per line, indented by depth.
		/// </summary>
		public static string JsonAddIndenting(string json)
		{
			var sb = new StringBuilder();
			int depth = 0;
			bool inString = false;
			for (int i = 0; i < json.Length; i++)
			{
				char c = json[i];
				if (inString)
				{
					sb.Append(c);
					if (c == '\\' && i + 1 < json.Length)
						sb.Append(json[++i]);
					else if (c == '"')
						inString = false;
					continue;
				}
				switch (c)
				{
					case '"':
						inString = true;
						sb.Append(c);
						break;
					case '{':
					case '[':
						sb.Append(c).AppendLine().Append('\t', ++depth);
						break;
					case '}':
					case ']':
						sb.AppendLine().Append('\t', --depth).Append(c);
						break;
					case ',':
						sb.Append(c).AppendLine().Append('\t', depth);
						break;
					case ':':
						sb.Append(": ");
						break;
					default:
						if (!char.IsWhiteSpace(c))
							sb.Append(c);
						break;
				}
			}
			return sb.ToString();
		}

		private static readonly Dictionary<string, string> stateNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			{"AL", "Alabama"}, {"AK", "Alaska"}, {"AZ", "Arizona"}, {"AR", "Arkansas"}, {"CA", "California"},
			{"CO", "Colorado"}, {"CT", "Connecticut"}, {"DE", "Delaware"}, {"DC", "District of Columbia"},
			{"FL", "Florida"}, {"GA", "Georgia"}, {"HI", "Hawaii"}, {"ID", "Idaho"}, {"IL", "Illinois"},
			{"IN", "Indiana"}, {"IA", "Iowa"}, {"KS", "Kansas"}, {"KY", "Kentucky"}, {"LA", "Louisiana"},
			{"ME", "Maine"}, {"MD", "Maryland"}, {"MA", "Massachusetts"}, {"MI", "Michigan"}, {"MN", "Minnesota"},
			{"MS", "Mississippi"}, {"MO", "Missouri"}, {"MT", "Montana"}, {"NE", "Nebraska"}, {"NV", "Nevada"},
			{"NH", "New Hampshire"}, {"NJ", "New Jersey"}, {"NM", "New Mexico"}, {"NY", "New York"},
			{"NC", "North Carolina"}, {"ND", "North Dakota"}, {"OH", "Ohio"}, {"OK", "Oklahoma"}, {"OR", "Oregon"},
			{"PA", "Pennsylvania"}, {"RI", "Rhode Island"}, {"SC", "South Carolina"}, {"SD", "South Dakota"},
			{"TN", "Tennessee"}, {"TX", "Texas"}, {"UT", "Utah"}, {"VT", "Vermont"}, {"VA", "Virginia"},
			{"WA", "Washington"}, {"WV", "West Virginia"}, {"WI", "Wisconsin"}, {"WY", "Wyoming"},
			{"PR", "Puerto Rico"}, {"GU", "Guam"}, {"VI", "Virgin Islands"}
		};

		/// <summary>
		/// "PA" gives "Pennsylvania"; an unknown abbreviation comes back as given.
		/// </summary>
		public static string GetStateNameFromAbbreviation(string abbreviation)
		{
			string name;
			return abbreviation != null && stateNames.TryGetValue(abbreviation.Trim(), out name) ? name : abbreviation;
		}
	}
}
