namespace MitaTec
{
    /// <summary>
    /// Kind of enemy entry of an expedition tollgate.
    /// </summary>
    public enum EnemyType
    {
        ET_Common = 0,
        ET_OnePlayer,
        ET_TwoPlayer,
        ET_Boss,
        ET_MonsterNester,
        ET_Monster,
    }
}
