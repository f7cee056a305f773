// Stand-in for the hidden-string getter GFDef.strcmp: a fixed token from the id, never the text.
public static class GFDef
{
	public static string strcmp(int id)
	{
		return vTa6KjtcVqQpg83Cmor.COgVDEt3nRuXAWltj3I.BycMlY98Yu3(id);
	}
}
