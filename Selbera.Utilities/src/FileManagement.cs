using System;
using System.Text.RegularExpressions;
using System.IO;

namespace Selbera.Utilities {
	/// <summary>
	/// Summary description for FileManagement.
	/// </summary>
	public class FileManagement
	{
		public static string[] GetFileList(string strDirPath, string strFileTypes)
		{
			// Find certain file types by matching.  Notice .config$|.cs$ 
			Regex regexFileTypes = new Regex(strFileTypes);
			DirectoryInfo dirInfo = new DirectoryInfo(strDirPath);
			FileInfo[] fiFileInfo = dirInfo.GetFiles();
			int intiFile = 0;
			string[] strFiles = new string[1];
			// Get File names from directory
			foreach (FileInfo fiInfo in fiFileInfo)
			{
				Match mTypeMatch = regexFileTypes.Match(fiInfo.Extension);
				if (mTypeMatch.Success)
				{
					strFiles = ArrayObject.ReDimension(strFiles, (intiFile + 1));
					strFiles[intiFile] = fiInfo.Name;				
					intiFile += 1;
				}			
			} // END foreach
			return(strFiles);			
		}
		/// <summary>
		/// Renames an existing file in the same directory
		/// </summary>
		/// <param name="strFilePath">Current Physical File Path</param>
		/// <param name="strNewFileName">New File Name</param>
		public static void RenameFile(string strFilePath, string strNewFileName)
		{
			// Get the directory
			string strDir = System.IO.Path.GetDirectoryName(strFilePath);
			// reset current path to new path
			string strNewFilePath = strDir + @"\" + strNewFileName;
			// Move file to new version
			MoveFile(strFilePath, strNewFilePath);
		}
		/// <summary>
		/// Moves a file.  Overwrites the new file if it exists.
		/// </summary>
		/// <param name="strFilePath">Existing File Path</param>
		/// <param name="strNewFilePath">New File Path</param>
		public static void MoveFile(string strFilePath, string strNewFilePath)
		{
			try
			{
				// Make file to move if it does not exist
				if (!System.IO.File.Exists(strFilePath))
				{
					System.IO.FileStream fs = System.IO.File.Create(strFilePath);
					if (fs != null) {fs.Close();}
				}
				// Delete file at new path if it exists
				if(System.IO.File.Exists(strNewFilePath)) 
				{
					System.IO.File.Delete(strNewFilePath);
				}
				// Move the file
				System.IO.File.Move(strFilePath, strNewFilePath);
			}
			catch (Exception ex)
			{
				Console.WriteLine("The file was not moved: {0}", ex.ToString());
				throw;
			}
		}
	}
}
