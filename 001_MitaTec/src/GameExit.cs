/*
 * Runs an exit dialog: on start it deactivates goNetReconnect and sets the label text from a
 * dictionary key chosen by scene type. While the dialog is enabled, the frame rate drops to 5
 * after 0.3 seconds, and the saved rate comes back on disable. Button handlers publish logic
 * events to leave for the lobby or refresh the room, then hide the window by name.
 */
using UnityEngine;

class GameExit : UIBase
{
    public GameObject goNetReconnect;
    public UILabel text = null;
	private int lasttargetframerate = -1;
    public GameExit()
    {
		
    }

    protected override void StartImpl()
    {
		bool isMultPveScene = UIDataCache.Instance.IsMultPveScene();

        if (null != goNetReconnect)
        {
            NGUITools.SetActive(goNetReconnect, false);
        }

		if(text != null)
		{
			UILabel label = text.gameObject.GetComponent<UILabel> ();
			if(label != null)
			{
				if(UIDataCache.Instance.IsPveScene())
				{
					label.text = Dict.Get("StrDictionary_String_9");
				}

				// This runs after the PvE check, so if both checks are true, the multi-player text
				// wins.
				if(UIDataCache.Instance.IsMultPveScene ())
				{
					label.text = Dict.Get("StrDictionary_String_198");
				}
			}
		}
    }

    protected override void UpdateImpl()
    {
    }

    protected override void OnEnableImpl()
    {
		// Saved first so OnDisableImpl can restore the earlier rate.
		lasttargetframerate = Application.targetFrameRate;
		Invoke("TargetFrameRate",0.3f);
    }

	void TargetFrameRate()
	{
          Application.targetFrameRate = 5;
	}

    protected override void OnDisableImpl()
    {
        // Cancels a pending TargetFrameRate call; without this, closing within 0.3 seconds would
        // set the rate to 5 after the restore.
        CancelInvoke();
		Application.targetFrameRate = lasttargetframerate;
    }

    public void GameContinue()
    {
        if (UIDataCache.Instance.IsPveScene())
        {
            Time.timeScale = 1.0f;
        }

        UIManager.Instance.HideWindowByName("GameExit");
    }

    public void GameCopyExit()
    {

        if (UIDataCache.Instance.IsMultPveScene())
        {
            // The third argument is true only in this branch.
            MitaTec.LogicForGfxThread.PublishLogicEvent("ge_quit_battle", "lobby", true);
        }
        else if (UIDataCache.Instance.IsPveScene())
        {
            Time.timeScale = 1.0f;
            MitaTec.LogicForGfxThread.PublishLogicEvent("ge_quit_battle", "lobby", false);
        }
        else
        {
            MitaTec.LogicForGfxThread.PublishLogicEvent("ge_quit_battle", "lobby", false);
        }
        UIManager.Instance.HideWindowByName("GameExit");
    }

    public void OnNetReconnectBtnClick()
    {
        MitaTec.LogicForGfxThread.PublishLogicEvent("ge_refresh_roomscene", "game");
        UIManager.Instance.HideWindowByName("GameExit");
    }
}
