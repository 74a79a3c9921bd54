using System.Collections.Generic;
using System.Linq;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// The result of an update check.
	/// </summary>
	public class UpdateCollection : List<Transmit.FileInfo>
	{
		public IEnumerable<NeededUpdate> Updates
		{
			get { return this; }
		}

		public bool AllUpdatesTransparent
		{
			get { return this.All(u => u.Transparent); }
		}

		public bool HasSQL
		{
			get { return this.Any(u => u.FileName.ToLower().EndsWith(".sql")); }
		}

		/// <summary>
		/// Dynamics GP chunk files (.cnk), which GP installs when it next starts.
		/// </summary>
		public bool HasCNK
		{
			get { return this.Any(u => u.FileName.ToLower().EndsWith(".cnk")); }
		}
	}
}
