using System;
using System.Text.RegularExpressions;

namespace Selbera.Utilities
{
	public class Data
	{
		public Data()
		{
		}
		/// <summary>
		/// Removes illegal SQL characters from a string and trims the string.
		/// </summary>
		public static string SqlScrub(string strData)
		{
			// A null input is returned unchanged.
			if (strData != null)
			{
				// Pipes are removed before the trim, so " a|" becomes " a" and then "a".
				strData = Regex.Replace(strData, @"\|", "");
				// Replace apostrophe with 2 apostrophes for valid SQL
				strData = Regex.Replace(strData.Trim(), "'", "''");
			}
			return(strData);
		}
	}
}
