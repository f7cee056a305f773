// Stand-in for the NGUI plug-in (ActiveAnimation): plays a clip of a legacy Animation, then runs onFinished
// and, as the disable condition asks, switches the object off. The engine stand-in plays no animation,
// so a clip counts as done once the Animation no longer reports it playing.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public class ActiveAnimation : MonoBehaviour
{
    public static ActiveAnimation current;

    public List<EventDelegate> onFinished = new List<EventDelegate>();
    public GameObject eventReceiver;
    public string callWhenFinished;

    Animation mAnim;
    Direction mLastDirection = Direction.Toggle;
    Direction mDisableDirection = Direction.Toggle;
    bool mNotify = false;

    public bool isPlaying
    {
        get { return mAnim != null && mAnim.isPlaying; }
    }

    public void Reset()
    {
        // Only stops the clip; NGUI's own Reset rewinds each clip to its start, or to its end
        // after a reverse play.
        if (mAnim != null) mAnim.Stop();
    }

    void Update()
    {
        if (mAnim == null || mAnim.isPlaying) return;
        enabled = false;
        if (mNotify)
        {
            mNotify = false;
            if (current == null)
            {
                current = this;
                try
                {
                    EventDelegate.Execute(onFinished);
                    if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                    {
                        eventReceiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
                    }
                }
                finally
                {
                    current = null;
                }
            }
            if (mDisableDirection != Direction.Toggle && mLastDirection == mDisableDirection)
            {
                NGUITools.SetActive(gameObject, false);
            }
        }
    }

    void Play(string clipName, Direction playDirection)
    {
        if (playDirection == Direction.Toggle)
        {
            playDirection = (mLastDirection != Direction.Forward) ? Direction.Forward : Direction.Reverse;
        }
        // Plays forward whatever the direction; NGUI's own ActiveAnimation runs a Reverse play
        // backward from the clip's end.
        if (string.IsNullOrEmpty(clipName)) mAnim.Play();
        else mAnim.Play(clipName);
        mLastDirection = playDirection;
        mNotify = true;
        enabled = true;
    }

    public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection,
        EnableCondition enableBeforePlay, DisableCondition disableCondition)
    {
        if (!NGUITools.GetActive(anim.gameObject))
        {
            if (enableBeforePlay != EnableCondition.EnableThenPlay) return null;
            NGUITools.SetActive(anim.gameObject, true);
        }
        ActiveAnimation aa = anim.GetComponent<ActiveAnimation>();
        if (aa == null) aa = anim.gameObject.AddComponent<ActiveAnimation>();
        aa.mAnim = anim;
        aa.mDisableDirection = (Direction)(int)disableCondition;
        aa.onFinished.Clear();
        aa.Play(clipName, playDirection);
        return aa;
    }

    public static ActiveAnimation Play(Animation anim, string clipName, Direction playDirection)
    {
        return Play(anim, clipName, playDirection, EnableCondition.DoNothing, DisableCondition.DoNotDisable);
    }
}
