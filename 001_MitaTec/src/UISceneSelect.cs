/// <summary>
/// The scene-select window over the chapter scroll list: it keeps the chapter whose page is
/// centered.
/// </summary>
public class UISceneSelect : UIBase
{
    /// <summary>
    /// Set by UICenterOnScene each time a chapter page is centered; 0 until then.
    /// </summary>
    public void SetCurrentChapter(int chapterId)
    {
        m_CurrentChapterId = chapterId;
    }

    private int m_CurrentChapterId = 0;
}
