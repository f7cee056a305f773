/*
 * Story value that returns WorldSystem.IsRunWithRoomServer(). It has no arguments, and it queries
 * the world system afresh on each Evaluate instead of caching the answer across evaluations.
 * HaveValue goes false on Substitute and true on Evaluate.
 */
using MitaTec;
using ScriptableData;

namespace Story.IsRoomServerRun
{
  internal sealed class IsRoomServerRun2 : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    private bool mHaveValue;
    private object mValue;
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      // A matching call id lowers the flag from 3 to 2. Otherwise it keeps 3.
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(35110))
      {
        mFlag = 2;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      IsRoomServerRun2 tb0301FWorldSystemIsRunWithRoomServerCombat = new IsRoomServerRun2();
      tb0301FWorldSystemIsRunWithRoomServerCombat.mHaveValue = mHaveValue;
      tb0301FWorldSystemIsRunWithRoomServerCombat.mValue = mValue;
      tb0301FWorldSystemIsRunWithRoomServerCombat.mFlag = mFlag;
      // The clone starts with the same cached answer and flag but no parent or params.
      return tb0301FWorldSystemIsRunWithRoomServerCombat;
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
      // Queried on every Evaluate, so the answer follows the world system's current state at that
      // moment.
      mValue = WorldSystem.Instance.IsRunWithRoomServer();
    }
  }
}
