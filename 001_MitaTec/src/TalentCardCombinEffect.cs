/*
 * Shows the result of a talent card combination. On success it draws the gained item's icon and
 * fills `note` from a localized template with a rank name and a card type name. On failure it
 * shows a centered screen tip and the same text in `note`. At wake it subscribes `UnSubscribe` to
 * "ge_ui_unsubscribe", and it calls `UnSubscribe` again on destroy. Closing hides the window and
 * publishes "refresh_talent_card_bag".
 */
using System;
using MitaTec;
using UnityEngine;

public class TalentCardCombinEffect : UIBase
{
    public GameObject item;
    public UILabel note;

    /// <summary>
    /// Subscription errors are logged rather than rethrown, so a failed subscribe does not stop the
    /// window from waking.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            AddSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    protected override void OnDestroyImpl()	
    {	
        try	
        {
            UnSubscribe();
        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicErrorLog("Exception {0}\n{1}", ex.Message, ex.StackTrace);
        }
    }
    private void AddSubscribe()
    {
        // The handler registered here is `UnSubscribe` itself, so a "ge_ui_unsubscribe" event on
        // the "ui" channel detaches this window. A null handle is not stored.
        object ge = LogicForGfxThread.EventForGfx.Subscribe("ge_ui_unsubscribe", "ui", new MyAction(UnSubscribe));
        if (ge != null) m_EventList.Add(ge);
    }
    /// <summary>
    /// `result` 0 is the success path and any other value is the failure path. `gainItemId` selects
    /// both the icon and the config used for the note.
    /// </summary>
    public void ShowCombinCard(int result, int gainItemId)
    {
        if (result == 0)
        {
            // The icon is drawn before the config lookup, so an unknown id still shows an icon
            // while `note` keeps its previous text.
            DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Common_t_1, item, gainItemId, -1);
            ItemConfig itemconfig = ItemConfigProvider.Instance.GetItemConfig(gainItemId);
            if (itemconfig == null) return;

            string strNote = string.Empty;
            // The template receives two arguments: the rank name first, then a card type name.
            // Upgrade cards use a fixed dictionary string for the second argument instead of their
            // talent type.
            strNote = Dict.Get("StrDictionary_String_745");
            if (itemconfig.m_ShowType == (int)ItemType.T_Item_UpgradeTalentCard)
            {
                strNote = string.Format(strNote, GetProperty(itemconfig.m_PropertyRank), Dict.Get("StrDictionary_String_760"));
            }
            else
            {
                strNote = string.Format(strNote, GetProperty(itemconfig.m_PropertyRank), GetTypeCard(itemconfig.m_TalentType));
            }
            note.text = strNote;
        }
        else
        {
            // The failure text appears twice, once as a screen tip and once in `note`.
            SendScreeTipCenter("StrDictionary_String_748");
            note.text = Dict.Get("StrDictionary_String_748");
        }
    }
    /// <summary>
    /// Maps property ranks 2 to 6 to dictionary strings. Any other rank, such as 1 or 7, returns an
    /// empty string and leaves a blank in the formatted note.
    /// </summary>
    private string GetProperty(int property)
    {
        string strProperty = string.Empty;
        switch (property)
        {
            case 2:
                strProperty = Dict.Get("StrDictionary_String_749");
                break;
            case 3:
                strProperty = Dict.Get("StrDictionary_String_750");
                break;
            case 4:
                strProperty = Dict.Get("StrDictionary_String_751");
                break;
            case 5:
                strProperty = Dict.Get("StrDictionary_String_759");
                break;
            case 6:
                strProperty = Dict.Get("StrDictionary_String_752");
                break;
        }
        return strProperty;
    }
    /// <summary>
    /// Maps talent types 1 to 8 to dictionary strings. Any other type returns an empty string.
    /// </summary>
    private string GetTypeCard(int type)
    {
        string strCard = string.Empty;
        switch (type)
        {
            case 1:
                strCard = Dict.Get("StrDictionary_String_666");
                break;
            case 2:
                strCard = Dict.Get("StrDictionary_String_675");
                break;
            case 3:
                strCard = Dict.Get("StrDictionary_String_684");
                break;
            case 4:
                strCard = Dict.Get("StrDictionary_String_693");
                break;
            case 5:
                strCard = Dict.Get("StrDictionary_String_702");
                break;
            case 6:
                strCard = Dict.Get("StrDictionary_String_711");
                break;
            case 7:
                strCard = Dict.Get("StrDictionary_String_720");
                break;
            case 8:
                strCard = Dict.Get("StrDictionary_String_749");
                break;
        }
        return strCard;
    }
    private void SendScreeTipCenter(string id)
    {
        string text = Dict.Get(id);
        // The tip is aligned to the center of the screen with a zero offset vector.
        LogicForGfxThread.EventForGfx.Publish("ge_screen_tip_invoke", "ui", text, UIScreenTipPosEnum.AlignCenter, new Vector3(0, 0, 0));
    }
    protected override void StartImpl()
    {
        try
        {

        }
        catch (Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    public void ClosePanel()
    {
        // The window is hidden first, and then listeners on the "talentcard" channel are told to
        // refresh the card bag.
        UIManager.Instance.HideWindowByName("TalentCardCombinEffect");
        LogicForGfxThread.EventForGfx.Publish("refresh_talent_card_bag", "talentcard");
    }
}
