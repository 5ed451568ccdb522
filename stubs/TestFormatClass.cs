// Stand-in for the host program's plug-in base class, which cannot be had here.
namespace renvofen.micaps3
{
	/// <summary>
	/// Base class the host program loads format checkers through
	///</summary>
	public abstract class TestFormatClass
	{
		/// Folder the host deploys the module to
		public string deployPath;
		/// Name the host registers the module under
		public string registeredName;
		/// check file name
		public abstract string TestFormatByFileName(string filename);
		/// Test MICAPS file format by XML file flag
		public abstract string TestFormatByXmlFlag(string xmlFlag);
		/// check first 100 bytes in file
		public abstract string TestFormatByHeader(string header);
	}
}
