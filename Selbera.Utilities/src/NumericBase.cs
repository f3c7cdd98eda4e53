using System;

namespace Selbera.Utilities
{
	/// <summary>
	/// Converts whole numbers written in decimal to other numeric bases.
	/// </summary>
	public class NumericBase
	{
		// ZooDecimal is base 36: the digits 0-9, then A-Z, Z being the highest.
		private const string mstrDigits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

		/// <summary>
		/// Converts a decimal number to Hexadecimal, "255" gives "FF".
		/// </summary>
		public static string ToHex(string strNumber)
		{
			return(ToBase(strNumber, 16));
		}
		/// <summary>
		/// Converts a decimal number to ZooDecimal, "35" gives "Z" and "36" gives "10".
		/// </summary>
		public static string ToZoo(string strNumber)
		{
			return(ToBase(strNumber, 36));
		}
		private static string ToBase(string strNumber, int intBase)
		{
			long lngNumber = Int64.Parse(strNumber);
			string strSign = (lngNumber < 0) ? "-" : "";
			string strData = "";

			// The remainders are taken on the signed value, so Int64.MinValue needs no negation.
			do
			{
				strData = mstrDigits[(int)Math.Abs(lngNumber % intBase)] + strData;
				lngNumber = lngNumber / intBase;
			} while (lngNumber != 0);

			return(strSign + strData);
		}
	}
}
