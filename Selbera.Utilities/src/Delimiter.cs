using System;

namespace Selbera.Utilities
{
	/// <summary>
	/// Splits and indexes text by a delimiter without using String.Split.
	/// </summary>
	public class Delimiter
	{
		//======================================================
		// Positions(): Gets the string positions
		// where the delimiter is in the string.
		//======================================================
		public static int[] Positions(string delimiter, string stringLine)
		{
			int i = 0, intStartPos = 0, iLen = 0, iFilled = 0	;
			int[] positions = new int[0];
	
			iLen = stringLine.Length;
			
			//---- search for the next position of delim character ----
			while(intStartPos < iLen)
			{
				i = stringLine.IndexOf(delimiter, intStartPos);
				if (i < 0)
				{
					break;
				}
				// Searching resumes just past the delimiter found (one character for an empty one),
				// so no two occurrences overlap and none is counted twice.
				intStartPos = i+Math.Max(delimiter.Length, 1);

				iFilled++;
				positions = ArrayObject.ReDimension(positions, iFilled);
				positions[iFilled-1] = i;

			} // END WHILE
			return(positions);
		}
		/// <summary>
		/// Gets the data values with the positions.
		/// The positions array can be the exact same used by Positions
		/// </summary>
		public static string[] Data(int[] aintDelimiterPositions, string strDelimitedData)
		{
			string[] strData = new string[Math.Max(aintDelimiterPositions.Length - 1, 0)];
			int i_start = 0;
			int i_length = 0;
			

			for(int i = 0; i < aintDelimiterPositions.Length - 1;i++)
			{
				//---- first datum ----
				i_start = (aintDelimiterPositions[i]+1);
				// The length excludes both delimiters. Adjacent delimiters give an empty string.
				i_length = (aintDelimiterPositions[i+1]-i_start);
				strData[i] = strDelimitedData.Substring(i_start, i_length);
			} // END FOR
			return(strData);
			
		}
		public static string[] Data(string delimiter, string strDelimitedData)
		{
			int[] aintDelimiterPositions = Positions(delimiter, strDelimitedData);
			string[] strData = new string[Math.Max(aintDelimiterPositions.Length - 1, 0)];
			int i_start = 0;
			int i_length = 0;

			for(int i = 0; i < aintDelimiterPositions.Length - 1;i++)
			{
				i_start = (aintDelimiterPositions[i]+delimiter.Length);
				i_length = (aintDelimiterPositions[i+1]-i_start);
				strData[i] = strDelimitedData.Substring(i_start, i_length);
			} // END FOR
			return(strData);
			
		}		
		//======================================================
		// SubstringsFromStart(): Gets the substrings from the
		// start of the string up to each delimiter position.
		//======================================================
		public static string[] SubstringsFromStart(int[] ix, string stringLine)
		{
			string[] strData = new string[0];
	
			
			for(int i = 0; i < ix.Length; i++)
			{
				strData = ArrayObject.ReDimension(strData, i + 1);
				strData[i] = stringLine.Substring(0, (ix[i] +1) );

			} // END FOR
			return(strData);
			
		} // END SubstringsFromStart()
		public static string[] SubstringsFromStart(string delimiter, string stringLine)
		{
			int[] ix = Positions(delimiter, stringLine);
			string[] strData = new string[0];
	
			
			for(int i = 0; i < ix.Length; i++)
			{
				strData = ArrayObject.ReDimension(strData, i + 1);
				strData[i] = stringLine.Substring(0, (ix[i] +delimiter.Length) );

			} // END FOR
			return(strData);
			
		} // END SubstringsFromStart()
	}
}
