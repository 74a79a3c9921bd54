/*
 * Conditional append helpers that return the same builder, so calls can be chained.
 */
using System.Text;

namespace Syvetix.Extensions
{
    public static class StringBuilderExtensions
    {
        public static StringBuilder AppendIf(this StringBuilder sb, bool condition, string str) => condition ? sb.Append(str) : sb;


        /// <summary>
        /// Appends only when the builder already holds text, e.g. to place a separator before every
        /// entry but the first.
        /// </summary>
        public static StringBuilder AppendIfNotEmpty(this StringBuilder sb, string str) => sb.Length > 0 ? sb.Append(str) : sb;
    }
}
