/*
 * COM-visible contract for anything that reports an unsigned actor id.
 */
using System.Runtime.InteropServices;
using ScriptRuntime;

namespace MitaTec
{
    [ComVisible(true)]
    public interface IShootTarget
    {
        uint GetActorID();
    }
}
