/// <summary>
/// The button a two-button dialog was closed with: DFMUtils.ShowDialog puts the confirm text on
/// button 1 and the cancel text on button 2, and the dialog hands the button's index back.
/// </summary>
public enum DialogResult
{
    DR_No = 2,
}
