/*
 * Story value that returns WorldSystem's current scene id each time it is evaluated. It takes no
 * arguments. InitFromDsl sets the flag to 2 when the call id matches, and otherwise the flag stays
 * 3. Substitute marks the value absent, and Evaluate reads the id and marks it present again.
 */
using ScriptableData;

namespace Story.CurrentSceneId
{
  internal sealed class CurrentSceneId2 : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    private bool mHaveValue;
    private object mValue;
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      // A root that is not a CallData, or one with another id, leaves the flag at its default of
      // 3.
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(35174))
      {
        mFlag = 2;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      CurrentSceneId2 tb0301FWorldSystemGetCurSceneId = new CurrentSceneId2();
      tb0301FWorldSystemGetCurSceneId.mHaveValue = mHaveValue;
      tb0301FWorldSystemGetCurSceneId.mValue = mValue;
      tb0301FWorldSystemGetCurSceneId.mFlag = mFlag;
      return tb0301FWorldSystemGetCurSceneId;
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
      // Read again on every Evaluate, so a scene change shows up only after the next evaluation.
      mValue = MitaTec.WorldSystem.Instance.GetCurSceneId();
    }
  }
}
