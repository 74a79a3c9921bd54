namespace Syvetix.GSUtils
{
	/// <summary>
	/// A file of the update feed that differs from the local copy.
	/// </summary>
	public class NeededUpdate
	{
		public string FileName { get; set; }
		public string LocalFolder { get; set; }
		public string UpdateKey { get; set; }
		public string MD5 { get; set; }
		public bool Transparent { get; set; }
		internal string UpdateMode { get; set; }
	}
}
