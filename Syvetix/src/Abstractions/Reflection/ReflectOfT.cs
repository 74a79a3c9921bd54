using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;


namespace Syvetix.Abstractions.Reflection
{
    /// <summary>
    /// 
    /// Property reflection with compile-time knowledge
    /// 
    /// </summary>
    public sealed class Reflect<T> : Reflect
    {
        /// <summary>
        /// 
        /// Disallow instantiation
        /// 
        /// </summary>
        private Reflect() { }

        /// <summary>
        /// 
        /// Retrieves multiple MemberInfo objects for properties by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property(ies)</param>
        /// <returns>Returns the MemberInfo instances</returns>
        /// <example>
        /// var info = Reflect&lt;User&gt;.GetDeepInfoFor(user => user.Address.City.Name);
        /// </example>
        public static IList<MemberInfo> GetDeepInfoFor(Expression<Func<T, object>> expression)
        {
            // Deep variants follow the whole chain of members in the expression, such as
            // user.Address.City.Name. The single-member variants below go through Get instead of
            // GetDeep.
            return GetDeep(expression, GetMemberInfo, GetDeepMemberInfo);
        }

        /// <summary>
        /// 
        /// Retrieves a fully qualified name by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property(ies)</param>
        /// <returns>Returns the full property name</returns>
        /// <example>
        /// var name = Reflect&lt;User&gt;.GetDeepNameFor(user => user.Address.City.Name);
        /// </example>
        public static string GetDeepNameFor(Expression<Func<T, object>> expression)
        {
            // Same walk as GetDeepInfoFor, but GetMemberName and GetDeepMemberName produce a name
            // instead of MemberInfo objects.
            return GetDeep(expression, GetMemberName, GetDeepMemberName);
        }

        /// <summary>
        /// 
        /// Retrieves a combined Type instance for properties by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property(ies)</param>
        /// <returns>Returns the Type instance</returns>
        /// <example>
        /// var type = Reflect&lt;User&gt;.GetDeepTypeFor(user => user.Address.City.Name);
        /// </example>
        public static Type GetDeepTypeFor(Expression<Func<T, object>> expression)
        {
            // Same walk again, with GetMemberType and GetDeepMemberType choosing the Type that is
            // returned.
            return GetDeep(expression, GetMemberType, GetDeepMemberType);
        }

        /// <summary>
        /// 
        /// Retrieves the MemberInfo instance for a property by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <returns>Returns the MemberInfo instance</returns>
        /// <example>
        /// var info = Reflect&lt;User&gt;.GetInfoFor(user => user.Name);
        /// </example>
        public static MemberInfo GetInfoFor(Expression<Func<T, object>> expression)
        {
            // For a value-type member the compiler wraps the body of a Func<T, object> lambda in a
            // Convert node, so the tree is not always a bare member access.
            return Get(expression, GetMemberInfo);
        }

        /// <summary>
        /// 
        /// Retrieves the MemberInfo instance for a property by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <returns>Returns the MemberInfo instance</returns>
        /// <example>
        /// var info = Reflect&lt;User&gt;.GetInfoFor(user => user.GetName());
        /// </example>
        public static MemberInfo GetInfoFor(Expression<Action<T>> expression)
        {
            // The Action<T> overloads let the expression be a method call such as user.GetName(),
            // which has no value to return as object.
            return Get(expression, GetMemberInfo);
        }

        /// <summary>
        /// 
        /// Retrieves a property name by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <returns>Returns the property name</returns>
        /// <example>
        /// var name = Reflect&lt;User&gt;.GetNameFor(user => user.Name);
        /// </example>
        public static string GetNameFor(Expression<Func<T, object>> expression)
        {
            return Get(expression, GetMemberName);
        }

        /// <summary>
        /// 
        /// Retrieves a property name by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <returns>Returns the property name</returns>
        /// <example>
        /// var name = Reflect&lt;User&gt;.GetNameFor(user => user.GetName());
        /// </example>
        public static string GetNameFor(Expression<Action<T>> expression)
        {
            return Get(expression, GetMemberName);
        }

        /// <summary>
        /// 
        /// Retrieves a property type by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <returns>Returns the property type</returns>
        /// <example>
        /// var type = Reflect&lt;User&gt;.GetTypeFor(user => user.Name);
        /// </example>
        public static Type GetTypeFor(Expression<Func<T, object>> expression)
        {
            return Get(expression, GetMemberType);
        }

        /// <summary>
        /// 
        /// Retrieves a property type by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <returns>Returns the property type</returns>
        /// <example>
        /// var type = Reflect&lt;User&gt;.GetTypeFor(user => user.GetName());
        /// </example>
        public static Type GetTypeFor(Expression<Action<T>> expression)
        {
            return Get(expression, GetMemberType);
        }

        /// <summary>
        /// Throwing counterpart of TryGetUniqueNameFor; uses GetMemberUniqueName as the selector.
        /// </summary>
        public static string GetUniqueNameFor(Expression<Func<T, object>> expression)
        {
            return Get(expression, GetMemberUniqueName);
        }

        /// <summary>
        /// Action&lt;T&gt; form of GetUniqueNameFor, for expressions that call a method.
        /// </summary>
        public static string GetUniqueNameFor(Expression<Action<T>> expression)
        {
            return Get(expression, GetMemberUniqueName);
        }

        /// <summary>
        /// 
        /// Tries to retrieve multiple MemberInfo objects for properties by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property(ies)</param>
        /// <param name="members">Receives the retrieved MemberInfo instances</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetDeepInfoFor(Expression<Func<T, object>> expression, out IList<MemberInfo> members)
        {
            // Every Try method pairs with a throwing method that uses the same selectors, so a
            // change to one side belongs on the other too.
            return TryGetDeep(expression, GetMemberInfo, GetDeepMemberInfo, out members);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a fully qualified name by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property(ies)</param>
        /// <param name="name">Receives the full property name</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetDeepNameFor(Expression<Func<T, object>> expression, out string name)
        {
            return TryGetDeep(expression, GetMemberName, GetDeepMemberName, out name);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a combined Type instance for properties by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property(ies)</param>
        /// <param name="type">Receives the combined Type instance</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetDeepTypeFor(Expression<Func<T, object>> expression, out Type type)
        {
            return TryGetDeep(expression, GetMemberType, GetDeepMemberType, out type);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a MemberInfo instance for a property by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <param name="member">Receives the MemberInfo instance</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetInfoFor(Expression<Func<T, object>> expression, out MemberInfo member)
        {
            return TryGet(expression, GetMemberInfo, out member);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a MemberInfo instance for a property by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <param name="member">Receives the MemberInfo instance</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetInfoFor(Expression<Action<T>> expression, out MemberInfo member)
        {
            return TryGet(expression, GetMemberInfo, out member);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a property name by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <param name="name">Receives the property name</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetNameFor(Expression<Func<T, object>> expression, out string name)
        {
            return TryGet(expression, GetMemberName, out name);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a property name by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <param name="name">Receives the property name</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetNameFor(Expression<Action<T>> expression, out string name)
        {
            return TryGet(expression, GetMemberName, out name);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a property type by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <param name="type">Receives the property type</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetTypeFor(Expression<Func<T, object>> expression, out Type type)
        {
            return TryGet(expression, GetMemberType, out type);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a property type by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <param name="type">Receives the property type</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetTypeFor(Expression<Action<T>> expression, out Type type)
        {
            return TryGet(expression, GetMemberType, out type);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a full type property name by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <param name="name">Receives the full type property name</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetUniqueNameFor(Expression<Func<T, object>> expression, out string name)
        {
            return TryGet(expression, GetMemberUniqueName, out name);
        }

        /// <summary>
        /// 
        /// Tries to retrieve a full type property name by following an expression
        /// 
        /// </summary>
        /// <param name="expression">Expression that is used to resolve the property</param>
        /// <param name="name">Receives the full type property name</param>
        /// <returns>Returns true on success, false otherwise</returns>
        public static bool TryGetUniqueNameFor(Expression<Action<T>> expression, out string name)
        {
            return TryGet(expression, GetMemberUniqueName, out name);
        }
    }
}
