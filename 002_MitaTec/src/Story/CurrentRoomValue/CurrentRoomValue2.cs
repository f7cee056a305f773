/*
 * Story value that reports whether the running scene's room has started, as IsStarted on the
 * object that WorldSystem.GetRunningSceneLogicData returns. The flow is the same as the other
 * no-argument values: InitFromDsl may lower the flag, Substitute clears HaveValue, and Evaluate
 * refreshes the value. Only the null check on the running scene makes it differ from its siblings.
 */
using MitaTec;
using ScriptableData;

namespace Story.CurrentRoomValue
{
  /// <summary>
  /// Yields the value from IsStarted() on the room that WorldSystem.Instance.GetRunningSceneLogicData() returns.
  /// </summary>
  internal sealed class CurrentRoomValue2 : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    private bool mHaveValue;
    private object mValue;
    /// <summary>
    /// 3 until InitFromDsl matches the call id, then 2.
    /// </summary>
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(35146))
      {
        mFlag = 2;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      // Parent and params are not copied; the clone gets them from its own Substitute call.
      CurrentRoomValue2 tb0301FWorldSystemGetCombatRoomTemplateId = new CurrentRoomValue2();
      tb0301FWorldSystemGetCombatRoomTemplateId.mHaveValue = mHaveValue;
      tb0301FWorldSystemGetCombatRoomTemplateId.mValue = mValue;
      tb0301FWorldSystemGetCombatRoomTemplateId.mFlag = mFlag;
      return tb0301FWorldSystemGetCombatRoomTemplateId;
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
      // HaveValue is set before the null check. When no running scene is returned, the value
      // counts as present but mValue keeps what an earlier Evaluate stored, or null on an instance
      // that has never been evaluated or cloned from one.
      mHaveValue = true;
      hyKVlS1zWGNUAwyPND1.RunningScene combatRoom = WorldSystem.Instance.GetRunningSceneLogicData();
      if (null != combatRoom)
      {
        mValue = combatRoom.IsStarted();
      }
    }
  }
}
