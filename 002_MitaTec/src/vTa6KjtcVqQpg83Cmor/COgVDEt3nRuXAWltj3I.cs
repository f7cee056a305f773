// Stand-in for the obfuscator's hidden-string getter: returns a fixed token made from the id ("#26356"), never the text. No decoder.
namespace vTa6KjtcVqQpg83Cmor
{
	/// <summary>
	/// Every hidden-string getter of the tree hands on to this one. The same id always gives the same
	/// token, so keys built from it still meet each other; a path that needs the real text (a format,
	/// a column name, a name the other side spells out) finds nothing.
	/// </summary>
	public static class COgVDEt3nRuXAWltj3I
	{
		public static string BycMlY98Yu3(int id)
		{
			return "#" + id;
		}
	}
}
