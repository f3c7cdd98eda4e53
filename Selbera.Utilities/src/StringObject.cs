namespace Selbera.Utilities
{
	/// <summary>
	/// Summary description for StringObject.
	/// </summary>
	public class StringObject
	{
		public StringObject()
		{
		}
		/// <summary>
		/// Returns strX repeated intMultiplier times, so ("ab", 3) gives "ababab". Zero or a
		/// negative count gives "".
		/// </summary>
		public static string Multiply(string strX, int intMultiplier)
		{
			string strData = "";

			for(int i = 0; i < intMultiplier; i++)
			{
				strData = strData + strX;
			}
			return(strData);
		}// END Multiply
	}
}
