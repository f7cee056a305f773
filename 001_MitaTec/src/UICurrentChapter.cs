using UnityEngine;

/// <summary>
/// Marks a child of the chapter scroll list with the chapter it shows; UICenterOnScene reads it
/// when the child is centered.
/// </summary>
public class UICurrentChapter : MonoBehaviour
{
    public int m_ChapterId = 0;
}
