/*
 * Story value that returns TimeUtility.GfxTime when it is evaluated. It takes no arguments and
 * evaluates no sub-values. Its lifecycle matches the other no-argument values: the flag is set
 * from the call id, Substitute clears HaveValue, and Evaluate reads the clock.
 */
using ScriptableData;

namespace Story.GameTimeValue
{
  internal sealed class GameTimeValue2 : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    private bool mHaveValue;
    private object mValue;
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      // Only a CallData with the matching id changes the flag, from 3 to 2.
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(35208))
      {
        mFlag = 2;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      GameTimeValue2 tb0301FWorldSystemGetTimeS = new GameTimeValue2();
      tb0301FWorldSystemGetTimeS.mHaveValue = mHaveValue;
      tb0301FWorldSystemGetTimeS.mValue = mValue;
      tb0301FWorldSystemGetTimeS.mFlag = mFlag;
      return tb0301FWorldSystemGetTimeS;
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
      // A snapshot taken at Evaluate. Reading Value later returns this same time until Evaluate
      // runs again.
      mValue = MitaTec.TimeUtility.GfxTime;
    }
  }
}
