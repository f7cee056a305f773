/// <summary>
/// Material quality codes: Q_Null is 0, the colours run from 2 to 6, and Q_All is 20.
/// </summary>
public enum TalentMaterailQuality
{
    Q_Null = 0,
    Q_Green = 2,
    Q_Blue = 3,
    Q_Purple = 4,
    Q_Fen = 5,
    Q_Oriange = 6,
    Q_All = 20,
}
