namespace Syvetix.GSUtils
{
	/// <summary>
	/// One jurisdiction stored for a work location (a WORKLOC{type}JUR{n}:{location} entry of
	/// the Act 32 hash).
	/// </summary>
	public class WorkLocationJurInfo
	{
		public string WorkLocationID { get; set; }
		public string Jurisdiction { get; set; }
		public string JurisdictionType { get; set; }
	}
}
