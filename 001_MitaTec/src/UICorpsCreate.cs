/*
 * Handles the create-corps form. Init shows the diamond cost from a CorpsConfig. The create button
 * checks the typed name, asks for confirmation in a two-button dialog, and on confirmation sends
 * the name to the lobby as "ge_create_corps".
 */
using MitaTec;

public class UICorpsCreate : UIBase
{
    public UIInput input;
    public UILabel lblCostDiamond;

    private int m_CostDiamond = int.MaxValue;

    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {

    }

    public void Init(CorpsConfig corpsCfg)
    {
        if (corpsCfg != null && lblCostDiamond != null)
        {
            m_CostDiamond = corpsCfg.CostDiamond;
            lblCostDiamond.text = corpsCfg.CostDiamond.ToString();
        }
    }

    public void OnCreateBtnClick()
    {
        // The name checks run only when an input is assigned. An invalid or sensitive name shows a
        // tip and stops before the dialog opens.
        if (null != input)
        {
            bool isValidateUserName = DFMUtils.Instance.IsValidateUserName(input.value);
            if (!isValidateUserName)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_163");
                return;
            }

            bool isSensitiveWord = SensitiveWordManager.Instance.CheckNickname(input.value);
            if (isSensitiveWord)
            {
                DFMUtils.Instance.ShowSceenTips("StrDictionary_String_112");
                return;
            }
        }

        MyAction<int> action = new MyAction<int>(CreateCallback);
        DFMUtils.Instance.ShowDialog(UIDialogType.Type_TweButton, action, "StrDictionary_String_869");
    }

    private void CreateCallback(int param)
    {
        // A dialog result of 2 returns without creating. Any other value creates the corps using
        // the input text as it stands when the dialog closes.
        if (param == 2)
            return;

        if (input != null)
        {
            string name = input.value;
            LogicForGfxThread.PublishLogicEvent("ge_create_corps", "lobby", name);
        }
    }
}
