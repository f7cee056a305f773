// Stand-in for the hidden-string getter StringTable.Strings: a fixed token from the id, never the text.
namespace StringTable
{
	public static class Strings
	{
		public static string BycMlY98Yu3(int id)
		{
			return vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(id);
		}
		public static string Get(int id)
		{
			return vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(id);
		}
	}
}
