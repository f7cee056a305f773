/// <summary>
/// The button a message box was closed with: ge_show_dialog puts its first button text on button 1,
/// and the dialog hands the button's index back.
/// </summary>
public enum MessageBoxResult
{
    OK = 1,
}
