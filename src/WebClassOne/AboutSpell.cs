/*
 * Turns Chinese text into pinyin initials. Each character is encoded as GB2312, and the range its
 * two-byte code falls in is looked up; other characters pass through unchanged.
 */
using System;
using System.Text;

namespace WebClassOne
{
	/// <summary>
	/// AboutSpell: 汉字拼音首字母。
	/// </summary>
	public class AboutSpell
	{
		//GB2312 一级汉字按拼音排列，各首字母的起始区位码
		private static readonly int[] Starts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896,
			50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
		private const string Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

		//每个汉字取拼音首字母（大写），其他字符照留
		public string IndexCode(string text)
		{
			Encoding gb2312 = Encoding.GetEncoding("gb2312");
			StringBuilder code = new StringBuilder();
			foreach (char c in text)
			{
				byte[] bytes = gb2312.GetBytes(c.ToString());
				// Single-byte characters such as A or 1 get 0, which lies below every start.
				// FindLastIndex then returns -1 and the character is kept, so A1 stays A1.
				int area = bytes.Length == 2 ? bytes[0] * 256 + bytes[1] : 0;
				// The last start not above the code marks the range the character is in; Starts
				// must stay ascending for this to hold.
				int i = Array.FindLastIndex(Starts, s => s <= area);
				// An index with no letter keeps the original character.
				code.Append(i >= 0 && i < Letters.Length ? Letters[i] : c);
			}
			return code.ToString();
		}
	}
}
