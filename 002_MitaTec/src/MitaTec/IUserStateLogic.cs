/*
 * COM-visible user logic run per tick with elapsed time, plus a combat-stage change notification.
 */
using System.Runtime.InteropServices;
using ScriptRuntime;

namespace MitaTec
{
    [ComVisible(true)]
    public interface IUserStateLogic
    {
        void Execute(UserInfo user, AiCommandDispatcher aiCmdDispatcher, long deltaTime);

        void OnCombatStageChanged(UserInfo user, int stage);
    }
}
