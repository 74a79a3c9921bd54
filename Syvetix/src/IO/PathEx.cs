/*
 * Resolves a relative path against the directory of rootPath, or of the executing assembly's file
 * when rootPath is null; rooted paths come back unchanged.
 */
using System.IO;
using System.Reflection;

namespace Syvetix.IO {
    public static class PathEx {
        public static string GetRootedPath(string relativePath, string rootPath = null) {
            if(Path.IsPathRooted(relativePath)) {
                return relativePath;
            }
            // rootPath is treated as a file path and its directory is taken, so "C:\app\tool.exe"
            // with "data\a.txt" gives "C:\app\data\a.txt".
            var executeDirectory = Path.GetDirectoryName(rootPath ?? Assembly.GetExecutingAssembly().Location);
            return Path.Combine(executeDirectory, relativePath);
        }
    }
}
