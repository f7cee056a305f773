/*
 * When this object wakes, it looks up the window named "TopTempUI" through UIManager and picks the
 * child under "OpenCloseTweens/" that matches loadType. It then adds to this object a new
 * TweenAlpha, TweenPosition, TweenRotation or TweenScale for each matching tweener found on that
 * child, copying the settings field by field. Any exception during this is caught and logged, so a
 * missing template or a failed copy leaves the window without some or all of its open/close tweens
 * instead of stopping it. UpdateImpl does nothing.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// 从模板复制窗口开关动画
/// </summary>
public class LoadTweens : UIBase
{
    /// <summary>
    /// Selects which template child is copied. It is read only inside AwakeImpl, so it has to be
    /// set (for example in the inspector) before the object wakes. Changing it afterwards has no
    /// effect.
    /// </summary>
    public LoadType loadType = LoadType.PanelSmall;

    /// <summary>
    /// Runs once, at awake. If the "TopTempUI" window cannot be found, nothing is added and no
    /// error is logged.
    /// </summary>
    protected override void AwakeImpl()
    {
        try
        {
            GameObject makeObj = UIManager.Instance.GetWindowGoByName("TopTempUI");
            if (makeObj != null)
            {

                Transform trans = null;
                makeObj.transform.Find("OpenCloseTweens/");

                // A LoadType value outside the four listed cases leaves trans null, so no tweens
                // are added.
                switch (loadType)
                {
                    case LoadType.BlackBg:
                        trans = makeObj.transform.Find("OpenCloseTweens/BlackBg");
                        break;
                    case LoadType.MainCityTop:
                        trans = makeObj.transform.Find("OpenCloseTweens/MainCityTop");
                        break;
                    case LoadType.PanelBig:
                        trans = makeObj.transform.Find("OpenCloseTweens/PanelBig");
                        break;
                    case LoadType.PanelSmall:
                        trans = makeObj.transform.Find("OpenCloseTweens/PanelSmall");
                        break;
                    default:
                        break;
                }
                if (trans != null)
                {
                    // The copies are appended to this object in the order that GetComponents
                    // returns the template's tweeners.
                    UITweener[] listTweener = trans.GetComponents<UITweener>();
                    if (listTweener != null)
                    {
                        for (int i = 0; i < listTweener.Length; i++)
                        {
                            UITweener temper = listTweener[i];
                            // Tweener types other than these four are skipped without any message.
                            if (temper is TweenAlpha)
                            {
                                // Each match adds a new component; tweens already on this object
                                // are neither reused nor removed. The template's enabled flag is
                                // copied, so a disabled template tween is also disabled here.
                                TweenAlpha alpha = gameObject.AddComponent<TweenAlpha>();
                                alpha.enabled = (temper as TweenAlpha).enabled;
                                alpha.from = (temper as TweenAlpha).from;
                                alpha.to = (temper as TweenAlpha).to;
                                alpha.style = (temper as TweenAlpha).style;
                                alpha.animationCurve = (temper as TweenAlpha).animationCurve;
                                alpha.duration = (temper as TweenAlpha).duration;
                                alpha.delay = (temper as TweenAlpha).delay;
                                // The tweenGroup is carried over so that code which plays tweens
                                // by group number also picks up the copy.
                                alpha.tweenGroup = (temper as TweenAlpha).tweenGroup;
                                alpha.ignoreTimeScale = (temper as TweenAlpha).ignoreTimeScale;
                            }
                            else if (temper is TweenPosition)
                            {
                                TweenPosition pos = gameObject.AddComponent<TweenPosition>();
                                pos.enabled = (temper as TweenPosition).enabled;
                                pos.from = (temper as TweenPosition).from;
                                pos.to = (temper as TweenPosition).to;
                                pos.style = (temper as TweenPosition).style;
                                pos.animationCurve = (temper as TweenPosition).animationCurve;
                                pos.duration = (temper as TweenPosition).duration;
                                pos.delay = (temper as TweenPosition).delay;
                                pos.tweenGroup = (temper as TweenPosition).tweenGroup;
                                pos.ignoreTimeScale = (temper as TweenPosition).ignoreTimeScale;
                            }
                            else if (temper is TweenRotation)
                            {
                                TweenRotation rote = gameObject.AddComponent<TweenRotation>();
                                rote.enabled = (temper as TweenRotation).enabled;
                                rote.from = (temper as TweenRotation).from;
                                rote.to = (temper as TweenRotation).to;
                                rote.style = (temper as TweenRotation).style;
                                rote.animationCurve = (temper as TweenRotation).animationCurve;
                                rote.duration = (temper as TweenRotation).duration;
                                rote.delay = (temper as TweenRotation).delay;
                                rote.tweenGroup = (temper as TweenRotation).tweenGroup;
                                rote.ignoreTimeScale = (temper as TweenRotation).ignoreTimeScale;
                            }
                            else if (temper is TweenScale)
                            {
                                TweenScale scale = gameObject.AddComponent<TweenScale>();
                                scale.enabled = (temper as TweenScale).enabled;
                                scale.from = (temper as TweenScale).from;
                                scale.to = (temper as TweenScale).to;
                                // Of the four types, only TweenScale also copies updateTable.
                                scale.updateTable = (temper as TweenScale).updateTable;
                                scale.style = (temper as TweenScale).style;
                                scale.animationCurve = (temper as TweenScale).animationCurve;
                                scale.duration = (temper as TweenScale).duration;
                                scale.delay = (temper as TweenScale).delay;
                                scale.tweenGroup = (temper as TweenScale).tweenGroup;
                                scale.ignoreTimeScale = (temper as TweenScale).ignoreTimeScale;
                            }
                        }
                    }
                }
            }
        }
        catch (Exception e)
        {
            // Logs the message and stack trace. Tweens added before the exception stay on the
            // object.
            MitaTec.LogicForGfxThread.LogicLog("[Error]:Exception:{0}\n{1}", e.Message, e.StackTrace);
        }
    }

    /// <summary>
    /// No per-frame work.
    /// </summary>
    protected override void UpdateImpl()
    {

    }
}
