using System;
using System.Text.RegularExpressions;
using System.IO;

namespace Selbera.Utilities {
	/// <summary>
	/// Reads text file from local or network.
	/// </summary>
	public class Resource	{
		private string mstrfilePath = "";
		private string mstrfileContent = "";
	
		public Resource()	{
		}

        public string Path {
			get	{
				return(this.mstrfilePath);
			}
			set	{
				this.mstrfilePath = value;
			}
		}
		/// <summary>
		/// Every read of Content reopens and rereads the file, so it reflects the file's current
		/// state.
		/// </summary>
		public string Content {
			get {
				this.ReadFile();
				return(this.mstrfileContent);
			}
		}

		private void ReadFile()	{
			try	{
				// Failures are reported as text in Content rather than thrown, so callers must
				// inspect the returned string.
				if (this.mstrfilePath.Length <= 0)	{
					this.mstrfileContent = "Missing FilePath.";
					return;					
				}
				// Open the file for reading.
				FileStream fStream = new FileStream(this.mstrfilePath, FileMode.Open, FileAccess.Read);
				try	{
					StreamReader sr = new StreamReader(fStream);				
					// An empty file gives empty content.
					if (sr.Peek() > -1)	{
						this.mstrfileContent = sr.ReadToEnd();
					}
					else	{
						this.mstrfileContent = "";
					}
					fStream.Close();
				}
				finally {
					fStream.Close();
				}
			}
			catch (FileNotFoundException) {
				this.mstrfileContent = "welterelResource could not find the file " + this.mstrfilePath;
			}
			catch (Exception ex)
			{
				this.mstrfileContent = "Exception: " + ex.ToString();
			}
		}
		/// <summary>
		/// Gets a list of file names from a file directory.
		/// </summary>
		/// <param name="strDirPath">Physical File Path to Directory.
		/// Example: c:\xXx\Temp
		/// </param>
		/// <param name="strFileTypes">File extension or types.
		/// Example: .config$|.cs$ 
		/// </param>
		/// <returns>Array of file names</returns>
		public string[] FileList(string strDirPath, string strFileTypes)
		{
			// Find certain file types by matching.  Notice .config$|.cs$ 
			Regex regexFileTypes = new Regex(strFileTypes);
			DirectoryInfo dirInfo = new DirectoryInfo(strDirPath);
			FileInfo[] fiFileInfo = dirInfo.GetFiles();
			int intiFile = 0;
			// The array starts with one slot, so with no matching files the result holds a single
			// null entry.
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
	} // END class Resource
} // END namespace
