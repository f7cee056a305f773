/*
 * Shows one lottery-pool reward. SetPoolId stores the pool id, and InitItem must be called after
 * it to replay the tween and fill the name, count, icon and light from the pool and item configs.
 * None of the lifecycle hooks here adds work of its own.
 */
using System;
using MitaTec;
using UnityEngine;

public class AwardPanel : UIBase
{
    public GameObject goMyself;
    public UILabel lblName;
    public UITexture texture;
    public GameObject goLight;
    public UILabel lblNum;
    private int pool_id;

    public void SetPoolId(int id)
    {
        pool_id = id;
    }

    protected override void StartImpl()
    {
        try
        {
        }
        catch (System.Exception ex)
        {
            LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", ex.Message, ex.StackTrace);
        }
    }

    protected override void AwakeImpl()
    { }

    protected override void UpdateImpl()
    { }

    public void InitItem()
    {
        // ResetToBeginning before PlayForward restarts the tween from its first frame on every
        // call, even if it has already played.
        UITweener tween = base.gameObject.GetComponent<UITweener>();
        if( null != tween )
        {
            tween.ResetToBeginning();
            tween.PlayForward() ;
        }

        LotteryPoolConfig pLotteryPoolConfig = LotteryPoolConfigProvider.Instance.GetLotteryPoolConfig(pool_id);
        // A missing pool or item config returns early, after the tween has already restarted, so
        // the labels and icon keep their previous contents.
        if( null == pLotteryPoolConfig)
        {
            return ;
        }

        ItemConfig pItemConfig = ItemConfigProvider.Instance.GetItemConfig(pLotteryPoolConfig.ItemId);
        if( null == pItemConfig)
        {
            return ;
        }

        if (null != lblName)
        {
            lblName.text = Dict.Get(pItemConfig.m_ItemName);
        }

        if (null != lblNum)
        {
            lblNum.text = "x" + pLotteryPoolConfig.ItemNum.ToString();
        }

        DFMItemIconUtils.Instance.SetItemInfo(ItemIconType.Lottery_Item, goMyself, pLotteryPoolConfig.ItemId , -1);
        if (null != goLight)
        {
            bool flare = pLotteryPoolConfig.FlareLight;
            if (flare)
            {
                NGUITools.SetActive(goLight, true);
            }
            else
            {
                NGUITools.SetActive(goLight, false);
            }
        }
    }
}
