using System.IO;
using System.IO.Compression;
using System.Linq;

namespace ZipUtils
{
	public static class ZipUtility
	{
		/// <summary>
		/// A zip archive holding content as its one entry.
		/// </summary>
		public static byte[] ZipFile(byte[] content, string entryName)
		{
			using (var stream = new MemoryStream())
			{
				using (var archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
				using (Stream entry = archive.CreateEntry(entryName).Open())
					entry.Write(content, 0, content.Length);
				return stream.ToArray();
			}
		}
	}
}

namespace Syvetix.Utils
{
	public static class ZipUtils
	{
		/// <summary>
		/// The content of the archive's first entry.
		/// </summary>
		public static byte[] UnzipFile(byte[] zipped)
		{
			using (var archive = new ZipArchive(new MemoryStream(zipped), ZipArchiveMode.Read))
			using (Stream entry = archive.Entries.First().Open())
			using (var content = new MemoryStream())
			{
				entry.CopyTo(content);
				return content.ToArray();
			}
		}
	}
}
