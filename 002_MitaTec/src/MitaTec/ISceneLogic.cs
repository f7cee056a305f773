/*
 * One scene-logic step, given its info and the elapsed time.
 */
namespace MitaTec
{
    public interface ISceneLogic
    {
        void Execute(SceneLogicInfo info, long deltaTime);
    }
}
