namespace Syvetix.TimeTools
{
	/// <summary>
	/// What Timeline.Add does with existing periods that the new one overlaps.
	/// </summary>
	public enum OverlapPreventionMethod
	{
		/// <summary>
		/// Overlapping periods are kept side by side.
		/// </summary>
		None,
		/// <summary>
		/// The new period wins: older periods are cut back, split or removed where it overlaps them.
		/// </summary>
		ThisTimelinePeriodOverwritesPreviousTimelinePeriod
	}

	public enum GapPreventionMethod
	{
		/// <summary>
		/// Gaps between periods stay; dates in them read as the default value.
		/// </summary>
		None
	}

	/// <summary>
	/// When the row editor checks its rows and shows the result under them.
	/// </summary>
	public enum DisplayMessageTypes
	{
		UponEveryRowChangeEvent
	}
}
