/*
 * Numeric kinds a monster row can have: normal, elite or boss.
 */
namespace MitaTec
{
    /// <summary>
    /// 远征怪物表(ExpeditionMonsterConfig)里怪物的种类
    /// </summary>
    public enum MonsterType
    {
        Normal = 0,
        Elite = 1,
        Boss = 2,
    }
}
