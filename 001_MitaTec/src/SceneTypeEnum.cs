/// <summary>
/// Scene kinds the corps screens tell apart.
/// </summary>
public enum SceneTypeEnum
{
    CorpsPveScene,
}
