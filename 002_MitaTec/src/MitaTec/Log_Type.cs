/*
 * Levels counting up from LT_Debug 0 to LT_Assert 4.
 */
namespace MitaTec
{
	public enum Log_Type
		: int
	{
		LT_Debug = 0,
		LT_Info,
		LT_Warn,
		LT_Error,
		LT_Assert,
	}
}
