/// <summary>
/// The god-equipment window ("ArtifactPanel"): opened on one artifact, by index.
/// </summary>
public class UIArtifactPanel : UIBase
{
    public void InitArtifact(int index)
    {
        m_CurrentIndex = index;
    }

    private int m_CurrentIndex = 0;
}
