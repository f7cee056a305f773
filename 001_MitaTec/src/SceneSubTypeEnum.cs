/// <summary>
/// Scene sub-kinds the talent dungeon tells apart.
/// </summary>
public enum SceneSubTypeEnum
{
    SST_TalentDungeon,
}
