namespace Syvetix.GSUtils
{
	/// <summary>
	/// How the updater runs; the name is passed to it as its second argument.
	/// </summary>
	public enum SilentModes
	{
		Disabled,
		Enabled,
		SemiSilent,
		ForcedSilent,
		UpdateOnlyNoRestart,
		AlwaysShowForm,
		Never
	}
}
