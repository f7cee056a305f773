// Stand-in for the hidden-string getter EncodedStrings.Table: a fixed token from the id, never the text.
namespace EncodedStrings
{
	public static class Table
	{
		public static string Get(int id)
		{
			return vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(id);
		}
	}
}
