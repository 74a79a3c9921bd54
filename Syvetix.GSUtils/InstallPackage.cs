using System;

namespace Syvetix.GSUtils
{
	/// <summary>
	/// One accounting package a product is installed into.
	/// </summary>
	public class InstallPackage
	{
		public InstallPackage(string name, string path, Version version)
		{
			Name = name;
			Path = path;
			Version = version;
		}

		public string Name { get; private set; }
		public string Path { get; private set; }
		public Version Version { get; private set; }

		public string LongString
		{
			get { return string.Format("{0} {1} at {2}", Name, Version, Path); }
		}
	}
}
