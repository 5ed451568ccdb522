/*
 * Recognizes image files for a MICAPS format registry: the constructor sets the deploy folder and
 * registered name, and TestFormatByFileName answers "yes" when the name contains a listed image
 * extension or when readBmpHeader finds a plausible bitmap header. The XML-flag and header-string
 * checks always answer "no".
 */
using System;
using System.Text;
using System.IO;

namespace renvofen.micaps3
{
	/// <summary>
	/// MICAPS file format type checker interface for C#
	///</summary> 
	public class ImaTestFormat: TestFormatClass
	{
		/// Object constructor for MICAPS file -- do not change it
		public ImaTestFormat()
		{
			deployPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "/modual/Ima";
			registeredName = "RENVOFEN_MICAPS_IMA";
		}
		/// check file name
        public override string TestFormatByFileName(string filename)
        {          
          string retval = "no";     
   		  // IndexOf matches anywhere in the name and only these exact spellings, so "a.jpg.txt"
   		  // passes while "a.Jpg" falls through to the header check.
   		  if (filename.IndexOf(".bmp") > -1 || filename.IndexOf(".jpg") > -1
                || filename.IndexOf(".jpeg") > -1|| filename.IndexOf(".gif") > -1
                || filename.IndexOf(".BMP") > -1 || filename.IndexOf(".JPG") > -1
                || filename.IndexOf(".JPEG") > -1 || filename.IndexOf(".GIF") > -1)
	      {
		    retval = "yes";  
	      }
          if (filename.IndexOf(".png") > -1 || filename.IndexOf(".PNG") > -1 )
          {
            retval = "yes";
          }
        // Runs even after an extension match, so an existing file is always opened; open or read
        // failures just give false.
        if (readBmpHeader(filename)) {
            retval = "yes";
        }
          return retval;
        }    
		/// Test MICAPS file format by XML file flag
		public override string TestFormatByXmlFlag(string xmlFlag)
		{
			return "no";
		}
		 /// check first 100 bytes in file
        public override string TestFormatByHeader(string header)
        {
            return "no";
        }
        /// <summary>
        /// Reads little-endian fields in file order; a short file makes a read throw, which the
        /// catch turns into false.
        /// </summary>
        private bool readBmpHeader(string filename) {
            try {
                string fileType;
                int bitType;
                using (BinaryReader binaryReader =
                new BinaryReader(File.OpenRead(filename))) {
                    fileType = Encoding.ASCII.GetString(
                    binaryReader.ReadBytes(2));
                    if (fileType != "BM") {
                        binaryReader.Close();
                        return false;
                    }
                    // Not needed
                    binaryReader.ReadBytes(12);
                    bitType = binaryReader.ReadInt32();
                    // The first Int32 (info-header size) is discarded and overwritten by the
                    // width.
                    bitType = binaryReader.ReadInt32();
                    // Width and then height must lie in 0..10000, so 12000 or a negative height
                    // rejects the file.
                    if (bitType < 0 || bitType > 10000) {
                        binaryReader.Close();
                        return false;
                    }
                    bitType = binaryReader.ReadInt32();
                    if (bitType < 0 || bitType > 10000) {
                        binaryReader.Close();
                        return false;
                    }
                    // The planes field must be 1.
                    bitType = binaryReader.ReadInt16();
                    if (bitType != 1) {
                        binaryReader.Close();
                        return false;
                    }
                    // Bit depth: only 1, 4, 8, 24 or 32 succeed; 16 returns false.
                    bitType = binaryReader.ReadInt16();
                    switch (bitType) {
                        case 1: //monochromatic
                        case 4: //16 colors
                        case 8: //256 colors
                        case 24: //24-bit true colors
                        case 32: //32-bit  true colors
                            binaryReader.Close();
                            return true;
                        default:
                            binaryReader.Close();
                            return false;
                    }
                }
             }
            catch
            {
                return false;
            }
        }
	}
}
