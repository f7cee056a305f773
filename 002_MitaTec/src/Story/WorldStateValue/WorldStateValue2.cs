/*
 * Story value that returns WorldSystem.Instance.CampId at evaluation time. It takes no arguments.
 * InitFromDsl only adjusts the flag, Substitute marks the value absent, and Evaluate reads the
 * camp id again and marks it present. Analyze has nothing to inspect.
 */
using MitaTec;
using ScriptableData;

namespace Story.WorldStateValue
{
  /// <summary>
  /// Yields the camp of the local side, WorldSystem.Instance.CampId.
  /// </summary>
  internal sealed class WorldStateValue2 : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    private bool mHaveValue;
    private object mValue;
    /// <summary>
    /// Starts at 3 and becomes 2 only if the call id matches.
    /// </summary>
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      // A root that is not a CallData is ignored, leaving the flag unchanged.
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(34256))
      {
        mFlag = 2;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      WorldStateValue2 tb0301FWorldSystemGetUserCamp = new WorldStateValue2();
      tb0301FWorldSystemGetUserCamp.mHaveValue = mHaveValue;
      tb0301FWorldSystemGetUserCamp.mValue = mValue;
      tb0301FWorldSystemGetUserCamp.mFlag = mFlag;
      return tb0301FWorldSystemGetUserCamp;
    }

    public void Substitute(object parent, object[] args)
    {
      mHaveValue = false;
      mParent = parent;
      mParams = args;
    }

    public void Evaluate(StorySystem.StoryInstance instance)
    {
      TryUpdateValue(instance);
    }

    public void Analyze(StorySystem.StoryInstance instance)
    {
    }

    public bool HaveValue
    {
      get
      {
        return mHaveValue;
      }
    }
    public object Value
    {
      get
      {
        return mValue;
      }
    }
    public int Flag
    {
      get
      {
        return mFlag;
      }
    }

    private void TryUpdateValue(StorySystem.StoryInstance instance)
    {
      mHaveValue = true;
      // Re-read on each Evaluate, so a change of CampId appears after the next evaluation.
      mValue = WorldSystem.Instance.CampId;
    }
  }
}
