using System;
using System.IO;
using Xunit;

namespace renvofen.micaps3
{
	/// <summary>
	/// Tests of the file test, through the plug-in as the host holds it
	///</summary>
	public class ImaTestFormatTests
	{
		private readonly TestFormatClass format = new ImaTestFormat();

		/// Image names answer "yes" by name; other names whose files are missing answer "no"
		[Fact]
		public void FileNameTest()
		{
			Assert.Equal("yes", format.TestFormatByFileName("map.png"));
			Assert.Equal("yes", format.TestFormatByFileName("PHOTO.JPG"));
			Assert.Equal("no", format.TestFormatByFileName("missing.txt"));
			Assert.Equal("no", format.TestFormatByFileName(""));
		}

		/// A file with no extension answers by its BMP header
		[Fact]
		public void BmpHeaderRules()
		{
			Assert.Equal("yes", ByHeader("BM", 640, 480, 1, 24));
			Assert.Equal("no", ByHeader("PK", 640, 480, 1, 24));
			Assert.Equal("no", ByHeader("BM", 10001, 480, 1, 24));
			Assert.Equal("no", ByHeader("BM", 640, -480, 1, 24));
			Assert.Equal("no", ByHeader("BM", 640, 480, 2, 24));
			Assert.Equal("no", ByHeader("BM", 640, 480, 1, 16));
		}

		private string ByHeader(string type, int width, int height, short planes, short bits)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write(type.ToCharArray());
				writer.Write(new byte[12]);
				writer.Write(40);
				writer.Write(width);
				writer.Write(height);
				writer.Write(planes);
				writer.Write(bits);
			}
			try
			{
				return format.TestFormatByFileName(path);
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
