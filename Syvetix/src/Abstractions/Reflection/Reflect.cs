using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace Syvetix.Abstractions.Reflection
{
    /// <summary>
    /// Provides general-purpose reflection methods.
    /// </summary>
    public class Reflect
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="Reflect" /> class from being created.
        /// </summary>
        protected Reflect()
        {
        }

        /// <summary>
        /// Gets an ordered collection of member information for the entire set of members that
        /// are indicated by a lambda expression.
        /// </summary>
        /// <param name="expression">
        /// The lambda expression containing the member information graph.
        /// </param>
        /// <returns>The member information.</returns>
        public static IList<MemberInfo> GetDeepInfoFor(Expression<Func<object>> expression)
        {
            // The member list is returned outermost first. For example, () => a.B.C yields [B, C].
            return GetDeep(expression, GetMemberInfo, GetDeepMemberInfo);
        }

        /// <summary>
        /// Gets an ordered collection of member information for the entire set of members that
        /// are indicated by a lambda expression.
        /// </summary>
        /// <param name="expression">
        /// The lambda expression containing the member information graph.
        /// </param>
        /// <returns>The member information.</returns>
        public static IList<MemberInfo> GetDeepInfoFor(Expression expression)
        {
            return GetDeep(expression, GetMemberInfo, GetDeepMemberInfo);
        }

        /// <summary>
        /// Gets the deep name for a series of members encapsulated in a lambda expression.
        /// <para>
        /// Example: 'Member1.Object.Member2.Property'.
        /// </para>
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The name of the member</returns>
        public static string GetDeepNameFor(Expression<Func<object>> expression)
        {
            // Names are joined with dots. For example, () => a.B.C gives "B.C". A local or static
            // root is not part of the name.
            return GetDeep(expression, GetMemberName, GetDeepMemberName);
        }

        /// <summary>
        /// Gets the deep name for a series of members encapsulated in a lambda expression.
        /// <para>
        /// Example: 'Member1.Object.Member2.Property'.
        /// </para>
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The name of the member</returns>
        public static string GetDeepNameFor(Expression expression)
        {
            return GetDeep(expression, GetMemberName, GetDeepMemberName);
        }

        /// <summary>
        /// Gets the deep type for a series of members encapsulated in a lambda expression.
        /// <para>
        /// Example: 'Member1.Object.Member2.Property'.
        /// </para>
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The type of the member</returns>
        public static Type GetDeepTypeFor(Expression<Func<object>> expression)
        {
            // This returns the type of the innermost member. For example, for () => a.B.C it is
            // the type of C.
            return GetDeep(expression, GetMemberType, GetDeepMemberType);
        }

        /// <summary>
        /// Gets the deep type for a series of members encapsulated in a lambda expression.
        /// <para>
        /// Example: 'Member1.Object.Member2.Property'.
        /// </para>
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The type of the member</returns>
        public static Type GetDeepTypeFor(Expression expression)
        {
            return GetDeep(expression, GetMemberType, GetDeepMemberType);
        }

        /// <summary>
        /// Gets the member information for a member encapsulated in a lambda expression.
        /// </summary>
        /// <param name="expression">
        /// The lambda expression representing the member to retrieve information for.
        /// </param>
        /// <returns>The
        /// <see cref="MemberInfo"/> for the member identified by the specified expression.</returns>
        public static MemberInfo GetInfoFor(Expression<Func<object>> expression)
        {
            // Only the outermost member is used. For () => a.B.C that is C, and a method call
            // gives its MethodInfo.
            return Get(expression, GetMemberInfo);
        }

        /// <summary>
        /// Gets the member information for a member encapsulated in a lambda expression.
        /// </summary>
        /// <param name="expression">
        /// The lambda expression representing the member to retrieve information for.
        /// </param>
        /// <returns>The
        /// <see cref="MemberInfo"/> for the member identified by the specified expression.</returns>
        public static MemberInfo GetInfoFor(Expression expression)
        {
            return Get(expression, GetMemberInfo);
        }

        /// <summary>
        /// Gets the name of the member encapsulated in a lambda expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The name of the member</returns>
        public static string GetNameFor(Expression<Func<object>> expression)
        {
            return Get(expression, GetMemberName);
        }

        /// <summary>
        /// Gets the name of the member encapsulated in a lambda expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The name of the member</returns>
        public static string GetNameFor(Expression<Action> expression)
        {
            return Get(expression, GetMemberName);
        }

        /// <summary>
        /// Gets the name of the member encapsulated in a lambda expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The name of the member</returns>
        public static string GetNameFor(Expression expression)
        {
            return Get(expression, GetMemberName);
        }

        /// <summary>
        /// Gets the name for a member.
        /// </summary>
        /// <param name="member">The member.</param>
        public static string GetNameFor(MemberInfo member)
        {
            // This returns MemberInfo.Name with no unwrapping.
            return GetMemberName(member);
        }

        /// <summary>
        /// Gets the type of the member encapsulated in a lambda expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The value of the named member</returns>
        public static Type GetTypeFor(Expression<Func<object>> expression)
        {
            return Get(expression, GetMemberType);
        }

        /// <summary>
        /// Gets a type from an expression.
        /// </summary>
        /// <param name="expression">The expression.</param>
        public static Type GetTypeFor(Expression<Action> expression)
        {
            return Get(expression, GetMemberType);
        }

        /// <summary>
        /// Gets the type of the member encapsulated in a lambda expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The value of the named member</returns>
        public static Type GetTypeFor(Expression expression)
        {
            return Get(expression, GetMemberType);
        }

        /// <summary>
        /// Gets the type for a member.
        /// </summary>
        /// <param name="member">The member.</param>
        public static Type GetTypeFor(MemberInfo member)
        {
            // This throws InvalidOperationException for member kinds that have no type, such as
            // events.
            return GetMemberType(member);
        }

        /// <summary>
        /// Gets a name that uniquely represents the member encapsulated in a lambda expression.
        /// For a method, this includes the signature in the form '{Method Name}({Parameter Type
        /// ID, Separated by ,})'.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The name of the member</returns>
        public static string GetUniqueNameFor(Expression<Func<object>> expression)
        {
            // A method name includes its signature, so overloads give different results. Any other
            // member falls back to its plain name.
            return Get(expression, GetMemberUniqueName);
        }

        /// <summary>
        /// Gets a name that uniquely represents the member encapsulated in a lambda expression.
        /// For a method, this includes the signature in the form '{Method Name}({Parameter Type
        /// ID, Separated by ,})'.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The name of the member</returns>
        public static string GetUniqueNameFor(Expression<Action> expression)
        {
            return Get(expression, GetMemberUniqueName);
        }

        /// <summary>
        /// Gets a name that uniquely represents the member encapsulated in a lambda expression.
        /// For a method, this includes the signature in the form '{Method Name}({Parameter Type
        /// ID, Separated by ,})'.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <returns>The name of the member</returns>
        public static string GetUniqueNameFor(Expression expression)
        {
            return Get(expression, GetMemberUniqueName);
        }

        /// <summary>
        /// Gets a name that uniquely represents the member.
        /// For a method, this includes the signature in the form '{Method Name}({Parameter Type
        /// ID, Separated by ,})'.
        /// </summary>
        public static string GetUniqueNameFor(MemberInfo member)
        {
            return GetMemberUniqueName(member);
        }

        /// <summary>
        /// Tries to get an ordered collection of member information for the entire set of members
        /// that are indicated by a lambda expression.
        /// </summary>
        /// <param name="expression">
        /// The lambda expression containing the member information graph.
        /// </param>
        /// <param name="members">
        /// When this method returns, contains the member information if it was able
        /// to be retrieved; otherwise <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetDeepInfoFor(Expression<Func<object>> expression, out IList<MemberInfo> members)
        {
            // The Try variants return false instead of throwing when the expression shape is not
            // supported.
            return TryGetDeep(expression, GetMemberInfo, GetDeepMemberInfo, out members);
        }

        /// <summary>
        /// Tries to get an ordered collection of member information for the entire set of members
        /// that are indicated by a lambda expression.
        /// </summary>
        /// <param name="expression">
        /// The lambda expression containing the member information graph.
        /// </param>
        /// <param name="members">
        /// When this method returns, contains the member information if it was able
        /// to be retrieved; otherwise <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetDeepInfoFor(Expression expression, out IList<MemberInfo> members)
        {
            return TryGetDeep(expression, GetMemberInfo, GetDeepMemberInfo, out members);
        }

        /// <summary>
        /// Tries to get the deep name for a series of members encapsulated in a lambda expression.
        /// <para>
        /// Example: 'Member1.Object.Member2.Property'.
        /// </para>
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="name">
        /// When this method returns, contains the name of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetDeepNameFor(Expression<Func<object>> expression, out string name)
        {
            return TryGetDeep(expression, GetMemberName, GetDeepMemberName, out name);
        }

        /// <summary>
        /// Tries to get the deep name for a series of members encapsulated in a lambda expression.
        /// <para>
        /// Example: 'Member1.Object.Member2.Property'.
        /// </para>
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="name">
        /// When this method returns, contains the name of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetDeepNameFor(Expression expression, out string name)
        {
            return TryGetDeep(expression, GetMemberName, GetDeepMemberName, out name);
        }

        /// <summary>
        /// Tries to get the deep type for a series of members encapsulated in a lambda expression.
        /// <para>
        /// Example: 'Member1.Object.Member2.Property'.
        /// </para>
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="type">
        /// When this method returns, contains the type of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetDeepTypeFor(Expression<Func<object>> expression, out Type type)
        {
            return TryGetDeep(expression, GetMemberType, GetDeepMemberType, out type);
        }

        /// <summary>
        /// Tries to get the deep type for a series of members encapsulated in a lambda expression.
        /// <para>
        /// Example: 'Member1.Object.Member2.Property'.
        /// </para>
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="type">
        /// When this method returns, contains the type of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetDeepTypeFor(Expression expression, out Type type)
        {
            return TryGetDeep(expression, GetMemberType, GetDeepMemberType, out type);
        }

        /// <summary>
        /// Tries to get the member information for a member encapsulated in a lambda expression.
        /// </summary>
        /// <param name="expression">
        /// The lambda expression representing the member to retrieve information for.
        /// </param>
        /// <param name="member">
        /// When this method returns, contains the member information if it was able to be
        /// retrieved; otherwise <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetInfoFor(Expression<Func<object>> expression, out MemberInfo member)
        {
            return TryGet(expression, GetMemberInfo, out member);
        }

        /// <summary>
        /// Tries to get the member information for a member encapsulated in a lambda expression.
        /// </summary>
        /// <param name="expression">
        /// The lambda expression representing the member to retrieve information for.
        /// </param>
        /// <param name="member">
        /// When this method returns, contains the member information if it was able to be
        /// retrieved; otherwise <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetInfoFor(Expression expression, out MemberInfo member)
        {
            return TryGet(expression, GetMemberInfo, out member);
        }

        /// <summary>
        /// Tries to get the name from an expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="name">
        /// When this method returns, contains the name of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetNameFor(Expression<Func<object>> expression, out string name)
        {
            return TryGet(expression, GetMemberName, out name);
        }

        /// <summary>
        /// Tries to get the name from an expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="name">
        /// When this method returns, contains the name of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetNameFor(Expression expression, out string name)
        {
            return TryGet(expression, GetMemberName, out name);
        }

        /// <summary>
        /// Tries to get the name from an expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="name">
        /// When this method returns, contains the name of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetNameFor(Expression<Action> expression, out string name)
        {
            return TryGet(expression, GetMemberName, out name);
        }

        /// <summary>
        /// Tries to get the type from an expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="type">
        /// When this method returns, contains the type of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetTypeFor(Expression<Func<object>> expression, out Type type)
        {
            return TryGet(expression, GetMemberType, out type);
        }

        /// <summary>
        /// Tries to get the type from an expression.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="type">
        /// When this method returns, contains the type of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetTypeFor(Expression expression, out Type type)
        {
            return TryGet(expression, GetMemberType, out type);
        }

        /// <summary>
        /// Tries to get a name that uniquely represents the member encapsulated in a lambda
        /// expression. For a method, this includes the signature in the form '{Method Name}
        /// ({Parameter Type ID, Separated by ,})'.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="name">
        /// When this method returns, contains the name of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetUniqueNameFor(Expression<Func<object>> expression, out string name)
        {
            return TryGet(expression, GetMemberUniqueName, out name);
        }

        /// <summary>
        /// Tries to get a name that uniquely represents the member encapsulated in a lambda
        /// expression. For a method, this includes the signature in the form '{Method Name}
        /// ({Parameter Type ID, Separated by ,})'.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="name">
        /// When this method returns, contains the name of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetUniqueNameFor(Expression expression, out string name)
        {
            return TryGet(expression, GetMemberUniqueName, out name);
        }

        /// <summary>
        /// Tries to get a name that uniquely represents the member encapsulated in a lambda
        /// expression. For a method, this includes the signature in the form '{Method Name}
        /// ({Parameter Type ID, Separated by ,})'.
        /// </summary>
        /// <param name="expression">The expression representing a string member.</param>
        /// <param name="name">
        /// When this method returns, contains the name of the member, if it can be retrieved;
        /// otherwise, <c>null</c>. This parameter is passed uninitialized.
        /// </param>
        /// <returns>
        /// <c>True</c> if the type was able to be retrieved; otherwise, <c>false</c>.
        /// </returns>
        public static bool TryGetUniqueNameFor(Expression<Action> expression, out string name)
        {
            return TryGet(expression, GetMemberUniqueName, out name);
        }

        #region protected members

        /// <summary>
        /// Reflects over an expression to retrieve a desired value of a specific type.
        /// </summary>
        /// <typeparam name="T">The type of the desired value..</typeparam>
        /// <param name="expression">The expression to reflect.</param>
        /// <param name="getOutput">Gets an output of type <typeparamref name="T"/> from a MemberInfo.</param>
        /// <returns>An output value of type <see cref="T"/>.</returns>
        protected static T Get<T>(
            Expression expression, Func<MemberInfo, T> getOutput)
        {
            // This throws ArgumentException where TryGet would return false. The message embeds
            // the expression text.
            if (!TryGet(expression, getOutput, out var output))
            {
                throw new ArgumentException(
                    $"Unable to retrieve data from expression '{expression}'.", nameof(expression));
            }

            return output;
        }

        /// <summary>
        /// Reflects over an expression stack to to retrieve a desired value of a specific type.
        /// </summary>
        /// <typeparam name="TIntermediate">
        /// The type of value to save to an intermediate collection.
        /// This type is also the return type for the GetIntermediate func.
        /// </typeparam>
        /// <typeparam name="TOutput">
        /// The type of output value.
        /// This type is also the return type of the ComposeOutput func.
        /// </typeparam>
        /// <param name="expression">The expression to reflect.</param>
        /// <param name="getIntermediate">
        /// Gets an intermediate value of type <typeparamref name="TIntermediate"/> from a member.
        /// The value retrieved will be added to an intermediate list of
        /// <see cref="TIntermediate" /> type that starts with the outermost member and works 
        /// towards the innermost member.
        /// </param>
        /// <param name="composeOutput">
        /// Composes an output value of type <see cref="TOutput"/> from the
        /// intermediate values of type <typeparamref name="TIntermediate"/>.
        /// </param>
        /// <returns>An output value of type <see cref="TOutput"/>.</returns>
        protected static TOutput GetDeep<TIntermediate, TOutput>(
            Expression expression,
            Func<MemberInfo, TIntermediate> getIntermediate,
            Func<List<TIntermediate>, TOutput> composeOutput)
        {
            // This throws where TryGetDeep would return false.
            var success = TryGetDeep(expression, getIntermediate, composeOutput, out var output);
            if (!success)
            {
                throw new ArgumentException(
                    $"Unable to retrieve data from expression '{expression}'.", nameof(expression));
            }

            return output;
        }

        /// <summary>
        /// An implementation of a compose method for a member info intermediate list.
        /// </summary>
        /// <param name="members">The member info intermediate list.</param>
        /// <returns>The member info list.</returns>
        protected static IList<MemberInfo> GetDeepMemberInfo(List<MemberInfo> members)
        {
            // This is the identity step: the list is returned as built, outermost first.
            return members;
        }

        /// <summary>
        /// An implementation of a compose method for a member name intermediate list.
        /// </summary>
        /// <param name="memberNames">The member names intermediate list.</param>
        /// <returns>A member name list separated with '.'.</returns>
        protected static string GetDeepMemberName(List<string> memberNames)
        {
            // The names are joined with dots. For example, ["B", "C"] gives "B.C".
            return string.Join(".", memberNames);
        }

        /// <summary>
        /// An implementation of a compose method for a
        /// member type intermediate list that returns the innermost type.
        /// </summary>
        /// <param name="memberTypes">The member type intermediate list.</param>
        /// <returns>The member type list.</returns>
        protected static Type GetDeepMemberType(List<Type> memberTypes)
        {
            // The last element is the innermost member. The list is never empty here, because
            // compose runs only after at least one insert.
            return memberTypes[memberTypes.Count - 1];
        }

        /// <summary>
        /// An implementation of a member info intermediate getter method.
        /// </summary>
        /// <param name="member">The member info.</param>
        /// <returns>The member info.</returns>
        protected static MemberInfo GetMemberInfo(MemberInfo member)
        {
            return member;
        }

        /// <summary>
        /// An implementation of a member name intermediate getter method.
        /// </summary>
        /// <param name="member">The member info.</param>
        /// <returns>The member name.</returns>
        protected static string GetMemberName(MemberInfo member)
        {
            return member.Name;
        }

        /// <summary>
        /// An implementation of a member type intermediate getter method.
        /// </summary>
        /// <param name="member">The member info.</param>
        /// <returns>The member type.</returns>
        protected static Type GetMemberType(MemberInfo member)
        {
            switch (member.MemberType)
            {
                case MemberTypes.Constructor:
                    // A constructor has no result type, so the type that declares it is used
                    // instead.
                    return ((ConstructorInfo)member).DeclaringType;
                case MemberTypes.Field:
                    return ((FieldInfo)member).FieldType;
                case MemberTypes.Method:
                    // A void method gives typeof(void) here.
                    return ((MethodInfo)member).ReturnType;
                case MemberTypes.Property:
                    return ((PropertyInfo)member).PropertyType;
                // A nested type member is itself the Type.
                case MemberTypes.TypeInfo:
                    return (Type)member;
                default:
                    throw new InvalidOperationException(
                        $"'{member.MemberType}' members do not have an evaluated type.");
            }
        }

        /// <summary>
        /// An implementation of a member name intermediate getter method.
        /// </summary>
        /// <param name="member">The member info.</param>
        /// <returns>The member name.</returns>
        protected static string GetMemberUniqueName(MemberInfo member)
        {
            if (member.MemberType == MemberTypes.Method)
            {
                // MethodInfo.ToString includes the return type and parameter types, which tells
                // overloads apart.
                return ((MethodInfo)member).ToString();
            }

            return GetMemberName(member);
        }

        /// <summary>
        /// Tries to reflect over an expression to get a value of a specific type.
        /// </summary>
        /// <typeparam name="T">The type of the desired value.</typeparam>
        /// <param name="expression">The expression to reflect.</param>
        /// <param name="getOutput">Gets an output of type <typeparamref name="T"/> from a MemberInfo.</param>
        /// <param name="output">
        /// When the method completes, will be set to the discovered output value, if it exists;
        /// otherwise null.
        /// </param>
        /// <returns>A value indicating whether an output was successfully retrieved.</returns>
        protected static bool TryGet<T>(
            Expression expression, Func<MemberInfo, T> getOutput, out T output)
        {
            // Handle a standalone member expression.
            if (expression is MemberExpression memberExpression)
            {
                // A member access reads only its own member and ignores anything it is chained on.
                output = getOutput(memberExpression.Member);
                return true;
            }

            // A method call is supported here but not in TryGetDeep, so deep lookups fail on
            // method calls.
            if (expression is MethodCallExpression methodCallExpression)
            {
                output = getOutput(methodCallExpression.Method);
                return true;
            }

            // Unary nodes are unwrapped. This is the Convert node that boxing adds when a
            // value-type member is returned as object.
            if (expression is UnaryExpression unaryExpression)
            {
                return TryGet(unaryExpression.Operand, getOutput, out output);
            }

            // Handle a member expression inside of a LambdaExpression body.
            if (expression is LambdaExpression lambdaExpression)
            {
                return TryGet(lambdaExpression.Body, getOutput, out output);
            }

            // The expression isn't a recognized an assignable case.
            output = default(T);
            // Constants, parameters and any other node types give false with default output.
            return false;
        }

        /// <summary>
        /// Reflects over an expression stack to to retrieve a desired value of a specific type.
        /// </summary>
        /// <typeparam name="TIntermediate">
        /// The type of value to save to an intermediate collection.
        /// This type is also the return type for the <see cref="getIntermediate"/> func.
        /// </typeparam>
        /// <typeparam name="TOutput">
        /// The type of output value.
        /// This type is also the return type of the ComposeOutput func.
        /// </typeparam>
        /// <param name="expression">The expression to reflect.</param>
        /// <param name="getIntermediate">
        /// Gets an intermediate value of type <typeparamref name="TIntermediate"/> from a member.
        /// The value retrieved will be added to an intermediate list of
        /// <see cref="TIntermediate" /> type that starts with the outermost member and works 
        /// towards the innermost member.
        /// </param>
        /// <param name="composeOutput">
        /// Composes an output value of type <see cref="TOutput"/> from the
        /// intermediate values of type <typeparamref name="TIntermediate"/>.
        /// </param>
        /// <param name="output">
        /// When the method completes, will be set to the discovered output value, if it exists;
        /// otherwise null.
        /// </param>
        /// <returns>A value indicating whether an output was successfully retrieved.</returns>
        protected static bool TryGetDeep<TIntermediate, TOutput>(
            Expression expression,
            Func<MemberInfo, TIntermediate> getIntermediate,
            Func<List<TIntermediate>, TOutput> composeOutput,
            out TOutput output)
        {
            // Every deep lookup gets a fresh list, so separate calls never share intermediate
            // values.
            var intermediateList = new List<TIntermediate>();
            return TryGetDeep(
                expression, getIntermediate, composeOutput, ref intermediateList, out output);
        }

        /// <summary>
        /// Reflects over an expression stack to to retrieve a desired value of a specific type.
        /// </summary>
        /// <typeparam name="TIntermediate">
        /// The type of value to save to an intermediate collection.
        /// This type is also the return type for the GetIntermediate func.
        /// </typeparam>
        /// <typeparam name="TOutput">
        /// The type of output value.
        /// This type is also the return type of the ComposeOutput func.
        /// </typeparam>
        /// <param name="expression">The expression to reflect.</param>
        /// <param name="getIntermediate">
        /// Gets an intermediate value of type <typeparamref name="TIntermediate"/> from a member.
        /// The value retrieved will be added to an intermediate list of
        /// <see cref="TIntermediate" /> type that starts with the outermost member and works 
        /// towards the innermost member.
        /// </param>
        /// <param name="composeOutput">
        /// Composes an output value of type <see cref="TOutput"/> from the
        /// intermediate values of type <typeparamref name="TIntermediate"/>.
        /// </param>
        /// <param name="intermediateList">
        /// The list in which intermediate values are stored in.
        /// This list starts with the outermost member and works towards the innermost member.
        /// </param>
        /// <param name="output">
        /// When the method completes, will be set to the discovered output value, if it exists;
        /// otherwise null.
        /// </param>
        /// <returns>A value indicating whether an output was successfully retrieved.</returns>
        protected static bool TryGetDeep<TIntermediate, TOutput>(
            Expression expression,
            Func<MemberInfo, TIntermediate> getIntermediate,
            Func<List<TIntermediate>, TOutput> composeOutput,
            ref List<TIntermediate> intermediateList,
            out TOutput output)
        {
            // Handle a standalone member expression.
            if (expression is MemberExpression memberExpression)
            {
                // Insert instead of Add because the last referenced member is the
                // nested-most member (reverse order).
                intermediateList.Insert(
                    0, getIntermediate(memberExpression.Member));

                // Recursively call this method until we reach an expression that is not a
                // member expression, e.g. a static class type or local variable.
                if (memberExpression.Expression != null &&
                    memberExpression.Expression.NodeType == ExpressionType.MemberAccess)
                {
                    // Recursion continues only while the parent is also a member access. A
                    // parameter, constant or method-call parent ends the chain.
                    return TryGetDeep(
                        memberExpression.Expression, getIntermediate, composeOutput,
                        ref intermediateList, out output);
                }
                else
                {
                    // The chain ends either on a static member, where Expression is null, or on a
                    // non-member parent such as a captured closure. Captured locals show up as
                    // field accesses on a closure constant, so the local's name is included.
                    output = composeOutput(intermediateList);
                    return true;
                }
            }

            if (expression is UnaryExpression unaryExpression)
            {
                // A Convert node can wrap the whole chain, as happens with boxed value types.
                return TryGetDeep(unaryExpression.Operand, getIntermediate, composeOutput,
                    ref intermediateList, out output);
            }

            // Handle a member expression inside of a LambdaExpression body.
            if (expression is LambdaExpression lambdaExpression)
            {
                return TryGetDeep(lambdaExpression.Body, getIntermediate, composeOutput,
                    ref intermediateList, out output);
            }

            // The expression isn't a recognized an assignable case.
            output = default(TOutput);
            // Any other root node type, such as a method call, makes the whole deep lookup fail.
            return false;
        }

        #endregion protected members
    }
}
