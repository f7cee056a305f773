/// <summary>
/// Shows a dictionary-looked-up story with the current role's nickname filled in, then destroys its
/// own game object after a given delay; destroying it earlier cancels that pending call.
/// </summary>
public class UICommonStory : Unity3dBaseScript
{
    public UILabel lblStory;

    public UICommonStory()
    {
    }

    protected override void OnDestroyImpl()
    {
        if (this.IsInvoking("DestoryStoryPanel"))
        {
            this.CancelInvoke("DestoryStoryPanel");
        }
    }

    public void SetStory(string storyKey, float duration)
    {
        string story = Dict.Get(storyKey);
        MitaTec.RoleInfo role = MitaTec.LobbyClient.Instance.CurrentRole;
        if (role != null)
        {
            // Replaces every "player" occurrence; with no current role, the literal word stays.
            story = story.Replace("player", role.Nickname);
        }
        if (null != lblStory)
        {
            lblStory.text = story;
        }
        // Scheduled by method name, so renaming DestoryStoryPanel silently breaks this call and
        // the cancel in OnDestroyImpl.
        this.Invoke("DestoryStoryPanel", duration);
    }

    private void DestoryStoryPanel()
    {
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
