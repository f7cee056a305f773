using System.IO;

namespace MitaTec
{
	/// <summary>
	/// The data root: table and config paths are relative to it. The start sets CurHomePath.
	/// </summary>
	public static class HomePath
	{
		public static string CurHomePath = string.Empty;

		public static string GetAbsolutePath(string path)
		{
			if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path)) {
				return path;
			}
			return Path.Combine(CurHomePath, path.Replace('\\', '/'));
		}
	}
}
