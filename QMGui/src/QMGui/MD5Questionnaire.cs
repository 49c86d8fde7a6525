using System;
using System.IO;
using System.Security.Cryptography;

namespace QMGui
{
	/// <summary>
	/// Computes a combined MD5 code over the files of a questionnaire folder tree.
	/// </summary>
	public class MD5Questionnaire
	{
		// MD5 File Name
		public const string MD5FileName = "questionnaire.info";
		public const string SourceSafeFile = "vssver.scc";

		// Combined code of the last calculation.
		private string code = "";

		// Constructor
		public MD5Questionnaire() {}
	 
		public void CalcMD5(string path)
		{
			byte[] hash = null;
			// Starts null so the first hashed file seeds the result; if no file is hashed, the
			// code stays empty.
			RecursiveMD5(path, ref hash);

			if(hash != null)
			{
				code = System.Convert.ToBase64String(hash);
			}
			else
			{
				code = "";
			}
		}
		
		public void RecursiveMD5(string path, ref byte[] hash)
		{
			string[] fileList = Directory.GetFiles(path);
			for(int i=0; i<fileList.Length; i++)
			{
				int index1 = fileList[i].LastIndexOf(Path.DirectorySeparatorChar);
				string file = fileList[i];
				if(index1 > 0)
				{
					file = file.Substring(index1+1);
				}
				// Skips the stored code file and the source control marker, so writing the code or
				// checking in does not change it.
				if(String.Compare(file, MD5FileName, true) != 0 &&
					String.Compare(file, SourceSafeFile, true) != 0)
				{
					using(FileStream stream = new FileStream(fileList[i], FileMode.Open, FileAccess.Read))
					{
						MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
						byte[] fileHash = md5.ComputeHash(stream);
						if(hash == null)
						{
							hash = fileHash;
						}
						else
						{
							// XOR makes the result independent of file order, but two identical
							// files cancel each other out.
							for(int j=0; j<hash.Length; j++)
							{
								hash[j] = (byte)(hash[j] ^ fileHash[j]);
							}
						}
					}
				} 

			}

			string[] dirList = Directory.GetDirectories(path);


			for(int i=0; i<dirList.Length; i++)
			{
			    // if the object is a directory
				if ( dirList[i].Trim().EndsWith("Documentation") || ((File.GetAttributes(dirList[i]) & FileAttributes.ReparsePoint) == FileAttributes.ReparsePoint) )
				{
					// do nothing ... documentation folders and reparse points are skipped
				}
				else
				{
					RecursiveMD5(dirList[i], ref hash);
				}
			}
		}

		// Accessor
		public string GetCode
		{
			get
			{
				return code;
			}
		}
	}

}
