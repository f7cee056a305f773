// Stand-in for the hidden-string getter StringData.StringTable: a fixed token from the id, never the text.
namespace StringData
{
	public static class StringTable
	{
		public static string Get(int id)
		{
			return vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(id);
		}
	}
}
