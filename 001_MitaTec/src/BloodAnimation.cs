/*
 * Plays a one-off floating effect, like scrolling damage numbers, on a child named "Label", using
 * either its legacy Animation clip or its NGUI tweeners. In the clip path the object is handed
 * back to ResourceSystem for reuse when the clip finishes. The tweener path registers no such
 * return.
 */
using UnityEngine;
using System.Collections.Generic;
using MitaTec;

public class BloodAnimation : UIBase
{
    private ActiveAnimation anim;



    protected override void StartImpl()
    {
    }

    protected override void UpdateImpl()
    {
    }

    /// <summary>
    /// Runs as the finish callback of the clip path. It recycles this pooled object first, then
    /// detaches itself from anim.onFinished.
    /// </summary>
    public void AnimaionFinish()
    {
        ResourceSystem.RecycleObject(gameObject);
        if (anim != null)
        {
            EventDelegate.Remove(anim.onFinished, new EventDelegate.Callback(AnimaionFinish));
        }
    }
    /// <summary>
    /// 类似伤害输出的滚动效果
    /// </summary>
    public void PlayAnimation()
    {
        Transform trans = this.transform.Find("Label");

        if (trans != null)
        {
            Animation animation = trans.GetComponent<Animation>();
            UITweener[] tweeners = trans.GetComponentsInChildren<UITweener>();
            // The clip path is used only when no tweener exists anywhere under Label; any single
            // tweener switches to the tweener path instead.
            if (animation != null && tweeners.Length == 0)
            {
                anim = ActiveAnimation.Play(animation, animation.clip.name, AnimationOrTween.Direction.Forward, AnimationOrTween.EnableCondition.EnableThenPlay, AnimationOrTween.DisableCondition.DisableAfterForward);
                EventDelegate.Add(anim.onFinished, new EventDelegate.Callback(AnimaionFinish), true);
            }
            else
            {
                anim = null;
                if (tweeners != null && tweeners.Length > 0)
                {
                    for (int i = 0; i < tweeners.Length; i++)
                    {
                        tweeners[i].ResetToBeginning();
                        tweeners[i].PlayForward();
                    }
                }
            }
        }
    }
}
