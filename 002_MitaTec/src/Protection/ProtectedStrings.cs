// Stand-in for the hidden-string getter Protection.ProtectedStrings: a fixed token from the id, never the text.
namespace Protection
{
	public static class ProtectedStrings
	{
		public static string Get(int id)
		{
			return vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(id);
		}
	}
}
