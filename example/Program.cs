using System;

namespace renvofen.micaps3
{
	/// <summary>
	/// Does the host's part: loads the plug-in and asks it about each file given
	///</summary>
	public class Program
	{
		/// Print the registration, then the answer for each path
		public static void Main(string[] args)
		{
			TestFormatClass format = new ImaTestFormat();
			Console.WriteLine("registeredName: " + format.registeredName);
			Console.WriteLine("deployPath: " + format.deployPath);
			foreach (string path in args)
			{
				Console.WriteLine("\"" + path + "\": " + format.TestFormatByFileName(path));
			}
		}
	}
}
