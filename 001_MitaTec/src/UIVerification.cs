/// <summary>
/// The window "Verification": a name is typed in to act on a player; the opener says for what.
/// </summary>
public class UIVerification : UIBase
{
    public enum OpenType
    {
        AddShield,
    }

    public void InitOpenType(OpenType type)
    {
        m_OpenType = type;
    }

    private OpenType m_OpenType = OpenType.AddShield;
}
