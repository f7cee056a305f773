/*
 * Callback signature for an impact a character raises against a target id.
 */
using ScriptRuntime;

namespace MitaTec
{
	public delegate void ImpactEventHandler(CharacterInfo sender, int targetId, int impactId);
}
