/*
 * Holds a settable, process-wide debug switch that stays false until assigned; EnvironmentInfo
 * reads it.
 */
using System;

namespace Syvetix
{
	[Obsolete("Use IGSConfiguration IsDebug extension method instead. This pulls the value from configuration. Be sure that your octopus definition contains configuration Debug false.")]
    public static class Flags
	{
	    public static Boolean IsDebug { get; set; }
    }
}
