using System;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
 
namespace IxnoDex
{
	public class ZIP
	{
		public ZIP()
		{
		}

		private static System.IO.MemoryStream memoryStream = null;
		private static ICSharpCode.SharpZipLib.Zip.ZipInputStream zipInputStream = null;
		private static ICSharpCode.SharpZipLib.Zip.ZipOutputStream zipOutputStream = null;
		private static ICSharpCode.SharpZipLib.Zip.ZipEntry zipEntry = null;
		private static ICSharpCode.SharpZipLib.Checksum.Crc32 crc = null;

		public static string Compress(string FileName)
		{
			// Output goes beside the input with the extension swapped, e.g. C:\r\a.txt gives
			// C:\r\a.zip. A name without a dot makes LastIndexOf return -1 and Substring throw.
			string strCompressFile = FileName.Substring(0, FileName.LastIndexOf(".")) + ".zip";

			crc = new Crc32();
         
			// File.Create overwrites any existing zip of the same name.
			zipOutputStream = new ZipOutputStream(File.Create(strCompressFile));
			//set Level
			zipOutputStream.SetLevel(6);  

			// The whole file is read into one buffer, so its length must fit in a byte array.
			FileStream fileStream = File.OpenRead(FileName);  
			//create a new byte and size the files length 
			byte[] Buffer = new byte[fileStream.Length];  
         
			//read the stream 
			fileStream.Read(Buffer, 0, Buffer.Length);
         
			//set the ZipEntry name to the actual file name 
			zipEntry = new ZipEntry(FileName.Substring(FileName.LastIndexOf(@"\") + 1));
         
			//set the entry date to the current time
			zipEntry.DateTime = DateTime.Now; 
			zipEntry.Size = fileStream.Length; 
			
			fileStream.Close();
 
			// Size and CRC are set on the entry before PutNextEntry so they are written into the
			// entry header.
			crc.Reset(); crc.Update(Buffer); 
			zipEntry.Crc = crc.Value; 

			//add the entry to the zip stream
			zipOutputStream.PutNextEntry(zipEntry); 
         
			//zip the stream 
			zipOutputStream.Write(Buffer, 0, Buffer.Length);  
			// Finish writes the zip directory; Close then closes the underlying file stream.
			zipOutputStream.Finish();  
			zipOutputStream.Close();

			return strCompressFile;  
		}

		private void Decompress(string FileName)
		{
			FileStream fileStream = File.OpenRead(FileName); 
			zipInputStream = new ZipInputStream(fileStream);  
         
			byte[] Buffer = new byte[zipInputStream.Length];  
			zipInputStream.Read(Buffer, 0, (int)zipInputStream.Length);  
			zipInputStream.Close(); 
         
			fileStream.Close();  
		} 

	}
}
