/*
 * Resolves paths against the executable's folder and trims one trailing directory separator.
 */
using System;
using System.IO;
using System.Reflection;
 
namespace ZaldeRia.Helpers
{
	//******************************
	// PathHelpers
	//******************************
	public sealed class PathHelpers
	{
		public static string NormalizePath(string spath) 
		{
			// A relative path such as data is joined to the entry assembly's directory, not the
			// current directory, before GetFullPath expands it.
			if (!Path.IsPathRooted(spath))
				spath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), spath);
			
			return Path.GetFullPath(spath);
		}

		public static string RemovePathSeparatorAtEnd(string spath) 
		{
			if (spath.EndsWith(Path.DirectorySeparatorChar.ToString()))
				return spath.Substring(0, spath.Length - 1);
			
			return spath;
		}
	}
}
