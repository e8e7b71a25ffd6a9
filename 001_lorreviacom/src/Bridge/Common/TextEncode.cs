/*
 * Creates three Encoding objects by name or code page on first use and returns the cached object
 * on every later get.
 */
using System.Text;

namespace lorrevia.com.Bridge.Common
{
	public class TextEncode
	{
		private static Encoding s_Shift_JIS;
		public static Encoding Shift_JIS 
		{
			get
			{
				if(s_Shift_JIS == null)
				{
					// If the lookup throws, the field stays null, so the next get tries again.
					s_Shift_JIS = Encoding.GetEncoding("shift-jis");
				}
				return s_Shift_JIS;
			}
		}
		private static Encoding s_JIS;
		public static Encoding JIS 
		{
			get
			{
				if(s_JIS == null)
				{
					s_JIS = Encoding.GetEncoding(50222);
				}
				return s_JIS;
			}
		}
		private static Encoding s_EBCDIC;
		public static Encoding EBCDIC 
		{
			get
			{
				if(s_EBCDIC == null)
				{
					s_EBCDIC = Encoding.GetEncoding(20290);
				}
				return s_EBCDIC;
			}
		}
	}
}
