using System.IO;

namespace DVDProfileLoop
{
	/// <summary>
	/// Paths the plug-in shares: mcpath is the plug-in assembly's own folder, ending in a separator.
	/// </summary>
	public class c
	{
		public static string mcpath = Path.GetDirectoryName(typeof(c).Assembly.Location) + Path.DirectorySeparatorChar;
	}
}
