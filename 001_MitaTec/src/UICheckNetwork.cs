/*
 * Polls the network on a timer and shows connection quality as a sprite and a colour-coded delay
 * label. AwakeImpl fixes once whether the battle or the lobby round-trip figures apply, then
 * schedules the first CheckNetworkState. Each check maps the current average round-trip time, or a
 * stale last response, onto one of four PvPNetworkState cases, colours and updates the label, and
 * passes the case to ShowNetworkState for the sprite. Each check schedules the next one, so the
 * loop runs until OnDestroyImpl cancels it. OnReconnectClick offers a room refresh outside battle
 * scenes only.
 */
using UnityEngine;
using MitaTec;

public class UICheckNetwork : UIBase
{
    /// <summary>
    /// Seconds before the first check and between later checks.
    /// </summary>
    public float CheckDuration = 1f;

    public UISprite spNetworkState;
    public UILabel lblNetworkDelay;

    /// <summary>
    /// Set once in AwakeImpl and not refreshed afterwards; it picks both the TimeUtility source and
    /// the set of thresholds used in CheckNetworkState.
    /// </summary>
    private bool m_IsPvpOrMPveScene;
    /// <summary>
    /// The values match the PvP bounds in milliseconds, but only the cases are compared; lobby
    /// readings are mapped onto these same cases using their own bounds.
    /// </summary>
    private enum PvPNetworkState
    {
        Type_Good = 100,
        Type_Ordinary = 1000,
        Type_Bad = 3000,
        Type_NotReachable = 3001,
    }

    /// <summary>
    /// The values line up with the lobby bounds used in CheckNetworkState.
    /// </summary>
    private enum PveNetworkState
    {
        Type_Good = 1000,
        Type_Ordinary = 3000,
        Type_Bad = 5000,
        Type_NotReachable = 5001,
    }
    protected override void AwakeImpl()
    {
        m_IsPvpOrMPveScene = IsPvPOrMPveScene();
        // Only the first run is started here; every later run is scheduled by CheckNetworkState
        // itself.
        Invoke("CheckNetworkState", CheckDuration);
    }	
    void CheckNetworkState()
    {
        long AverageRoundtripTime = m_IsPvpOrMPveScene ? TimeUtility.AverageRoundtripTime : TimeUtility.LobbyAverageRoundtripTime;
        Color color = Color.green;
        // With no reachability only the sprite changes; the delay label keeps its previous text
        // and colour.
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            ShowNetworkState(UICheckNetwork.PvPNetworkState.Type_NotReachable);
            color = Color.red;
        }
        else
        {
            UICheckNetwork.PvPNetworkState state = UICheckNetwork.PvPNetworkState.Type_Good;
            // More than 10000 ms without a response counts as Bad whatever the average says, and
            // the label then shows 5000ms.
            bool isDisconnect = m_IsPvpOrMPveScene ? TimeUtility.GetMillisecondsFromLastResponse() > 10000 : TimeUtility.LobbyGetMillisecondsFromLastResponse() > 10000;
            if (isDisconnect)
            {
                state = PvPNetworkState.Type_Bad;
                color = Color.red;
                AverageRoundtripTime = 5000;
            }
            else if (m_IsPvpOrMPveScene)
            {
                // Battle bounds: 250 ms gives Ordinary and yellow, 3000 gives Bad, and 3001 gives
                // NotReachable.
                if (AverageRoundtripTime < 100)
                {
                    state = UICheckNetwork.PvPNetworkState.Type_Good;
                    color = Color.green;
                }
                else if (AverageRoundtripTime <= 1000)
                {
                    state = UICheckNetwork.PvPNetworkState.Type_Ordinary;
                    color = Color.yellow;
                }
                else if (AverageRoundtripTime <= 3000)
                {
                    state = UICheckNetwork.PvPNetworkState.Type_Bad;
                    color = Color.red;
                }
                else
                {
                    state = UICheckNetwork.PvPNetworkState.Type_NotReachable;
                    color = Color.red;
                }
            }
            else
            {
                // Lobby bounds are looser: 250 ms gives Good and green, while 4000 gives Bad.
                if (AverageRoundtripTime < 1000)
                {
                    state = UICheckNetwork.PvPNetworkState.Type_Good;
                    color = Color.green;
                }
                else if (AverageRoundtripTime <= 3000)
                {
                    state = UICheckNetwork.PvPNetworkState.Type_Ordinary;
                    color = Color.yellow;
                }
                else if (AverageRoundtripTime <= 5000)
                {
                    state = UICheckNetwork.PvPNetworkState.Type_Bad;
                    color = Color.red;
                }
                else
                {
                    state = UICheckNetwork.PvPNetworkState.Type_NotReachable;
                    color = Color.red;
                }
            }

            if(null != lblNetworkDelay)
            {
                lblNetworkDelay.color = color;
                lblNetworkDelay.text = string.Format("{0}ms",AverageRoundtripTime);
                // Delays of 5 ms or less hide the label; it is only toggled when its active state
                // differs.
                bool showDelay = AverageRoundtripTime > 5;
                if (NGUITools.GetActive(lblNetworkDelay.gameObject) != showDelay)
                {
                    NGUITools.SetActive(lblNetworkDelay.gameObject, showDelay);
                }
            }

            ShowNetworkState(state);
        }
        // Rescheduled on every path, including no reachability, so polling continues until
        // OnDestroyImpl.
        Invoke("CheckNetworkState", CheckDuration);
    }

    /// <summary>
    /// Each case selects its own sprite name; with no sprite assigned the call does nothing.
    /// </summary>
    void ShowNetworkState(UICheckNetwork.PvPNetworkState state)
    {
        switch(state)
        {
            case UICheckNetwork.PvPNetworkState.Type_NotReachable:
                if(null != spNetworkState)
                {
                    spNetworkState.spriteName = "WiFi-00";
                }
                break;
            case UICheckNetwork.PvPNetworkState.Type_Bad:
                if(null != spNetworkState)
                {
                    spNetworkState.spriteName = "WiFi-01";
                }
                break;
            case UICheckNetwork.PvPNetworkState.Type_Ordinary:
                if(null != spNetworkState)
                {
                    spNetworkState.spriteName = "WiFi-02";
                }
                break;
            case UICheckNetwork.PvPNetworkState.Type_Good:
                if(null != spNetworkState)
                {
                    spNetworkState.spriteName = "WiFi-03";
                }
                break;
        }
        
    }

    bool IsPvPOrMPveScene()
    {
        // True for multiplayer PvE, PvP and corps battle scenes.
        return UIDataCache.Instance.IsMultPveScene()||UIDataCache.Instance.IsPvPScene() || UIDataCache.Instance.IsCorpsBattleScene();
    }

    protected override void OnDestroyImpl()
    {
        // Cancels the pending check, which ends the self-rescheduling loop.
        CancelInvoke("CheckNetworkState");
    }

    public void OnReconnectClick()
    {
        // Evaluated live here rather than read from m_IsPvpOrMPveScene.
        if (IsPvPOrMPveScene())
        {
            return;
        }

        MitaTec.LogicForGfxThread.EventForGfx.Publish("ge_show_dialog", "ui",
            Dict.Get("StrDictionary_String_64"), null, Dict.Get("StrDictionary_String_10"), Dict.Get("StrDictionary_String_5"), new MyAction<int>((int btn) =>
            {
                // Only button index 2 triggers the room-scene refresh; any other button simply
                // closes the dialog.
                if (btn == 2)
                {
                    MitaTec.LogicForGfxThread.PublishLogicEvent("ge_refresh_roomscene", "game");
                }
            }), false);
    }
}
