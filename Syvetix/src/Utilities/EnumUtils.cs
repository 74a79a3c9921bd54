/*
 * Converts between two enum types by member name, parsing the source value's ToString text as the
 * destination enum. Both type arguments are first checked to be enums.
 */
using System;
using static Syvetix.Conditions.Condition;

namespace Syvetix.Utilities
{
    public static class EnumUtils
    {
        public static TEnumDestination ConvertByName<TEnumSource, TEnumDestination>(TEnumSource enumSource)
            where TEnumSource : struct
            where TEnumDestination : struct
        {
            Requires<bool>(typeof(TEnumSource).IsEnum, nameof(TEnumSource)).IsTrue();
            Requires<bool>(typeof(TEnumDestination).IsEnum, nameof(TEnumDestination)).IsTrue();

            var s = enumSource.ToString();
            // Enum.Parse throws if the name is missing from the destination. A source value
            // without a name formats as digits, which Parse accepts as a numeric value.
            return (TEnumDestination) Enum.Parse(typeof(TEnumDestination), s);
        }

        public static Boolean TryConvertByName<TEnumSource, TEnumDestination>(TEnumSource enumSource, out TEnumDestination enumDestination)
            where TEnumSource : struct
            where TEnumDestination : struct
        {
            Requires<bool>(typeof(TEnumSource).IsEnum, nameof(TEnumSource)).IsTrue();
            Requires<bool>(typeof(TEnumDestination).IsEnum, nameof(TEnumDestination)).IsTrue();

            var s = enumSource.ToString();
            return Enum.TryParse(s, out enumDestination);
        }
    }
}
