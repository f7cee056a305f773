// Stand-in for the hidden-string getter as files of namespace MitaTec name it (StringTable.Get, StringTable.Strings.*):
// both hand on to the one getter; a fixed token from the id, never the text.
namespace MitaTec
{
	public static class StringTable
	{
		public static string Get(int id)
		{
			return vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(id);
		}

		public static class Strings
		{
			public static string BycMlY98Yu3(int id)
			{
				return global::StringTable.Strings.BycMlY98Yu3(id);
			}
			public static string Get(int id)
			{
				return global::StringTable.Strings.Get(id);
			}
		}
	}
}
