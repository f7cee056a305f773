namespace MitaTec
{
    /// <summary>
    /// The logic of one kind of impact (ImpactLogicData.ImpactLogicId): it starts when the impact
    /// reaches a character, runs each tick while the impact lasts and stops when it ends.
    /// </summary>
    public interface IImpactLogic
    {
        void StartImpact(CharacterInfo obj, int impactId);
        void Tick(CharacterInfo obj, int impactId);
        void StopImpact(CharacterInfo obj, int impactId);
    }
}
