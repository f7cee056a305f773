/*
 * Story value that counts NPCs in the world. With no argument it returns WorldSystem.GetNpcNum().
 * With at least one argument it evaluates the first one as an int and returns GetNpcNumByCamp for
 * that number. mParamNum, recorded in InitFromDsl, gates every later use of the inner value, so an
 * uninitialised inner value is never substituted, analysed, evaluated or read.
 */
using ScriptableData;

namespace Story.WorldValueByArg
{
  internal sealed class WorldValueByArg2 : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    /// <summary>
    /// Parameter count from the DSL call. Any value above 0 switches to the camp-filtered count,
    /// and parameters after the first are ignored.
    /// </summary>
    private int mParamNum;
    /// <summary>
    /// Inner int value built from the first DSL parameter. Its value is what gets passed to
    /// GetNpcNumByCamp.
    /// </summary>
    private StorySystem.IStoryValue<int> IsServer = new StorySystem.StoryValue<int>();
    private bool mHaveValue;
    private object mValue;
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(34422))
      {
        // Starts at 2 and picks up the argument's flag bits when a parameter exists. For example,
        // an argument flag of 1 gives 3, and no parameter gives 2.
        int tb0301FWorldSystemGetNumnerOfAliveCharacters = 2;
        mParamNum = callData.GetParamNum();
        if (mParamNum > 0)
        {
          IsServer.InitFromDsl(callData.GetParam(0));
          tb0301FWorldSystemGetNumnerOfAliveCharacters |= IsServer.Flag;
        }
        mFlag = tb0301FWorldSystemGetNumnerOfAliveCharacters;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      WorldValueByArg2 tb0301FWorldSystemGetNumnerOfAliveCharacters = new WorldValueByArg2();
      // mParamNum must be copied along with the inner value, or the clone would ignore its
      // argument.
      tb0301FWorldSystemGetNumnerOfAliveCharacters.mParamNum = mParamNum;
      tb0301FWorldSystemGetNumnerOfAliveCharacters.IsServer = IsServer.Clone();
      tb0301FWorldSystemGetNumnerOfAliveCharacters.mHaveValue = mHaveValue;
      tb0301FWorldSystemGetNumnerOfAliveCharacters.mValue = mValue;
      tb0301FWorldSystemGetNumnerOfAliveCharacters.mFlag = mFlag;
      return tb0301FWorldSystemGetNumnerOfAliveCharacters;
    }

    public void Substitute(object parent, object[] args)
    {
      mHaveValue = false;
      mParent = parent;
      mParams = args;
      if (StorySystem.StoryValueHelper.HaveArg(Flag))
      {
        // Substitutes the argument only when the combined flag calls for it and a parameter was
        // actually parsed.
        if (mParamNum > 0) IsServer.Substitute(parent, args);
      }
    }

    public void Evaluate(StorySystem.StoryInstance instance)
    {
      // Evaluated before TryUpdateValue so that IsServer.Value is current when it is read.
      if (mParamNum > 0) IsServer.Evaluate(instance);
      TryUpdateValue(instance);
    }

    public void Analyze(StorySystem.StoryInstance instance)
    {
      if (mParamNum > 0) IsServer.Analyze(instance);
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
      if (mParamNum > 0)
      {
        mValue = MitaTec.WorldSystem.Instance.GetNpcNumByCamp(IsServer.Value);
      }
      else
      {
        mValue = MitaTec.WorldSystem.Instance.GetNpcNum();
      }
    }
  }
}
