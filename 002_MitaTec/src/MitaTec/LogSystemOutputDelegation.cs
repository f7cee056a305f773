/*
 * Sink signature taking a message and its Log_Type level.
 */
namespace MitaTec
{
	public delegate void LogSystemOutputDelegation(Log_Type type, string msg);
}
