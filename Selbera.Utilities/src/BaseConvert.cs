/*
 * Exposes two web methods that pass the input string to NumericBase.ToHex or NumericBase.ToZoo and
 * return the result unchanged.
 */
using System.ComponentModel;
using System.Web;
using System.Web.Services;

namespace Selbera.Utilities
{
	[WebService(Namespace="http://selbera.example/webservices/",
		Description="Performs numeric base conversions.")]
	public class BaseConvert
	{
		public BaseConvert()
		{
		}
		/// <summary>
		/// CacheDuration caches each response for 11 seconds per distinct input, so repeated calls
		/// skip the conversion.
		/// </summary>
		[WebMethod(CacheDuration=11, Description="Converts a number to Hexadecimal")]
		public string ToHex(string strNumber)
		{
			return(NumericBase.ToHex(strNumber));
		}
		[WebMethod(CacheDuration=11, Description="Converts a number to ZooDecimal")]
		public string ToZoo(string strNumber)
		{
			return(NumericBase.ToZoo(strNumber));
		}
	}
}
