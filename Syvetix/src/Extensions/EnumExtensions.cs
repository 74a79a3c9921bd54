using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Syvetix.Conditions;

namespace Syvetix.Extensions {
    public static class EnumExtensions {

        /// <summary>
        /// Converts an enum value into an enum descriptionized string
        /// </summary>
        /// <param name="enumeration"></param>
        /// <returns></returns>
        public static string ToEnumString<T>(this T enumeration) {
            var type = typeof(T);
            // Enum.GetName gives null for a value with no named member, e.g. combined flags, and
            // GetField then throws ArgumentNullException.
            var name = Enum.GetName(type, enumeration);
            // Single throws InvalidOperationException when the member has no EnumMemberAttribute.
            return type.GetField(name)
                .GetCustomAttributes(typeof(EnumMemberAttribute), true)
                .Cast<EnumMemberAttribute>().Single().Value;
        }


        /// <summary>
        /// Converts a string enum descriptionization into an enum.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <param name="useDefaultIfNotFound"></param>
        /// <returns></returns>
        public static T ToEnum<T>(this string str, bool useDefaultIfNotFound = false) where T : struct {

            // With useDefaultIfNotFound set, a null string goes on to TryParse, fails there, and
            // yields default(T).
            if (!useDefaultIfNotFound) {

                var strIsNotNull = Condition.Requires(str, "str").IsNotNull();
            }

            T outType;
            // Matching is case-sensitive, and a numeric string parses even when no member has that
            // value.
            if (Enum.TryParse(str, out outType)) {
                return outType;
            }

            return useDefaultIfNotFound
                ? default(T)
                : throw new InvalidCastException();
        }


        /// <summary>
        /// Converts a string enum descriptionization into an enum.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="str"></param>
        /// <param name="useDefaultIfNotFound"></param>
        /// <returns></returns>
        public static T ToEnumByEnumMemberAttribute<T>(this string str, bool useDefaultIfNotFound = false) where T : struct {

            if (!useDefaultIfNotFound) {

                var strIsNotNull = Condition.Requires(str, "str").IsNotNull();
            }

            var type = typeof(T);
            foreach (var name in Enum.GetNames(type)) {
                // Every member up to the match is read, and one without an EnumMemberAttribute
                // makes Single throw. The comparison is exact and case-sensitive, and the first
                // matching name wins.
                if (type.GetField(name).GetCustomAttributes(typeof(EnumMemberAttribute), true).Cast<EnumMemberAttribute>().Single().Value == str) {
                    return (T)Enum.Parse(type, name);
                }
            }

            return useDefaultIfNotFound
                ? default(T)
                : throw new InvalidCastException();
        }


        /// <summary>
        /// Get the description of an enum.
        /// </summary>
        /// <param name="element">The enum to get the description of.</param>
        /// <returns>Description value.</returns>
        public static string GetDescription(this Enum element) {
            var type = element.GetType();

            var memInfo = type.GetMember(element.ToString());

            // Falls back to the name when the member has no DescriptionAttribute. It also falls
            // back when no member matches, as for combined flags rendered as "A, B".
            return memInfo.Length > 0
                ? ((DescriptionAttribute)memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault())?.Description
                  ?? element.ToString()
                : element.ToString();
        }


        /// <summary>
        /// Converts the string description to the enum type.
        /// </summary>
        /// <typeparam name="T">Enum type.</typeparam>
        /// <param name="desc">Description.</param>
        /// <returns>Enum of type.</returns>
        public static T GetEnumFromDescription<T>(string desc) where T : struct {
            var type = typeof(T);

            foreach (var value in Enum.GetValues(type)) {
                // The description and the plain name both match. The first value in Enum.GetValues
                // order wins, and that order is by value, not declaration.
                if (((Enum) value).GetDescription() == desc || value.ToString() == desc) {
                    return (T)value;
                }
            }

            // Unlike TryGetEnumFromDescription, a missing match throws instead of giving
            // default(T).
            throw new InvalidEnumArgumentException("No enum found of this type with this description.");
        }


        /// <summary>
        /// Converts the string description to the enumerations in the type T.
        /// </summary>
        /// <typeparam name="T">Type.</typeparam>
        /// <param name="desc">Description.</param>
        /// <param name="outVal">Output value.</param>
        /// <returns>True if the conversion was successful, false if not.</returns>
        public static bool TryGetEnumFromDescription<T>(string desc, out T outVal) where T : struct {

            var type = typeof(T);

            foreach (var value in Enum.GetValues(type)) {
                if (((Enum) value).GetDescription() == desc || value.ToString() == desc) {
                    outVal = (T)value;
                    return true;
                }
            }

            // default(T) is the zero value, which may not be a defined member.
            outVal = default(T);
            return false;
        }

        public static IList<string> ToDescriptionList(this Type type) {

            // A null type gives null rather than an empty list. A non-enum type throws
            // ArgumentException from Enum.GetValues.
            if (type == null) {
                return null;
            }
            var values = new List<string>();
            foreach (var value in Enum.GetValues(type)) {
                // Members without a DescriptionAttribute add their name, so the list has one entry
                // per value.
                values.Add(((Enum)value).GetDescription());
            }
            return values;
        }


    }
}
