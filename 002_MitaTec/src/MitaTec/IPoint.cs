/*
 * Lets any object report its position as a ScriptRuntime Vector3.
 */
namespace MitaTec
{
    public interface IPoint
    {
        ScriptRuntime.Vector3 GetPosition();
    }
}
