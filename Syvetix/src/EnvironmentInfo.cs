/// DEPRECATED - Use IGSConfiguration EnvironmentName() and IsLive extension methods instead. This pulls the value from configuration. Be sure that your octopus definition contains configuration EnvironmentName.

using System;
using Syvetix.Abstractions;

namespace Syvetix
{
	/// <summary>
	/// Both members here are read on every access, so changing Flags.IsDebug at runtime switches
	/// between the machine name and the configured name.
	/// </summary>
	[Obsolete("Use extension methods on IGSConfiguration EnvironmentName() and IsLive() instead.")]
	public static class EnvironmentInfo
	{
		/// <summary>
		/// <para>
		/// When not debugging, get the value of the EnvironmentName configuration entry.
		/// </para>
		/// <para>
		/// When debugging, get the MachineName.
		/// </para>
		/// 
		/// </summary>
		public static String EnvironmentName
			=> Flags.IsDebug ? Environment.MachineName : GlobalSyvetixModule.Configuration["EnvironmentName"];

		/// <summary>
		/// <para>
		/// When not debugging, return true if environment name is null/String.Empty.
		/// Otherwise return false.
		/// </para>
		/// <para>
		/// When debugging, always return false.
		/// </para>
		/// </summary>
		public static Boolean IsLive
			=> String.IsNullOrEmpty(EnvironmentName);
	}
}
