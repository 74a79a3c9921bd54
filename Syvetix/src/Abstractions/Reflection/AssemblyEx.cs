using System.Reflection;

namespace Syvetix.Abstractions.Reflection
{
    /// <summary>
    /// Contains extensions to the <see cref="Assembly"/> type.
    /// </summary>
    public static class AssemblyEx
    {
        /// <summary>
        /// Gets an instance of the entry <see cref="Assembly" /> (the assembly that the hosting application was launched from).
        /// </summary>
        /// <returns></returns>
        public static Assembly GetEntryAssembly()
        {
            // This returns whatever EntryAssembly currently holds, so a value set by tests or
            // hosts takes effect immediately.
            return EntryAssembly;
        }

        /// <summary>
        /// Gets the name of the entry assembly.
        /// </summary>
        /// <returns></returns>
        public static string GetEntryAssemblyName()
        {
            var assembly = GetEntryAssembly();
            // This returns null when there is no entry assembly, for example when the process was
            // not started from managed code.
            return assembly?.GetName().Name;
        }

        /// <summary>
        /// The calling entry assembly used to determine where to discover/load the Syvetix modules.
        /// <para>The primary entry of the application is the path/s to the 'main' app dlls.</para>
        /// <para>In scenarios of unit testing, this entry assembly is some sort of the test runner, such as ReSharper, dotnet test, etc</para>
        /// </summary>
        public static Assembly EntryAssembly { get; set; } = Assembly.GetEntryAssembly();
    }
}
