using UnityEngine;

/// <summary>
/// The game's own grid: lays its children out like UIGrid (NewUIScrollViewForEquip and the story's
/// window refresh call Reposition on it).
/// </summary>
public class UIGridForDFM : UIGrid
{
}
