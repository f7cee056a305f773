/*
 * Story value that takes one NPC id argument and returns 1 if that character is a combat NPC,
 * otherwise 0. InitFromDsl builds the inner id value from the call's single parameter. Substitute
 * passes arguments down to it when the flag calls for that. Evaluate evaluates the id first, then
 * looks up the character in WorldSystem. The inner value and this object have to be driven in that
 * order for Value to reflect the current id.
 */
using ScriptableData;

namespace Story.NpcCombatFlag
{
  internal sealed class NpcCombatFlag2 : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    /// <summary>
    /// Inner story value that holds the NPC id. It is initialised, substituted, analysed and
    /// evaluated alongside this object.
    /// </summary>
    private StorySystem.IStoryValue<int> mNpcId = new StorySystem.StoryValue<int>();
    private bool mHaveValue;
    private object mValue;
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(34454))
      {
        // Any parameter count other than one leaves mNpcId uninitialised and the flag at 3.
        if (1 == callData.GetParamNum())
        {
          mNpcId.InitFromDsl(callData.GetParam(0));
          // Combines 2 with the argument's flag. For example, an argument flag of 1 gives 2 | 1 =
          // 3, and 0 gives 2.
          mFlag = 2 | mNpcId.Flag;
        }
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      NpcCombatFlag2 tb0301FWorldSystemIsCombatNpc = new NpcCombatFlag2();
      tb0301FWorldSystemIsCombatNpc.mNpcId = mNpcId.Clone();
      tb0301FWorldSystemIsCombatNpc.mHaveValue = mHaveValue;
      tb0301FWorldSystemIsCombatNpc.mValue = mValue;
      tb0301FWorldSystemIsCombatNpc.mFlag = mFlag;
      return tb0301FWorldSystemIsCombatNpc;
    }

    public void Substitute(object parent, object[] args)
    {
      mHaveValue = false;
      mParent = parent;
      mParams = args;
      // Whether substitution reaches the id depends on this object's combined flag, as decided by
      // StoryValueHelper.HaveArg.
      if (StorySystem.StoryValueHelper.HaveArg(Flag))
      {
        mNpcId.Substitute(parent, args);
      }
    }

    public void Evaluate(StorySystem.StoryInstance instance)
    {
      // Must come before TryUpdateValue, which reads mNpcId.Value.
      mNpcId.Evaluate(instance);
      TryUpdateValue(instance);
    }

    public void Analyze(StorySystem.StoryInstance instance)
    {
      mNpcId.Analyze(instance);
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
      int id = mNpcId.Value;
      mHaveValue = true;
      // If the id does not resolve to a character that is a NpcInfo, mValue keeps its previous
      // content even though HaveValue is now true.
      MitaTec.NpcInfo npc = MitaTec.WorldSystem.Instance.GetCharacter(id) as MitaTec.NpcInfo;
      if (null != npc)
      {
        mValue = npc.IsCombatNpc() ? 1 : 0;
      }
    }
  }
}
