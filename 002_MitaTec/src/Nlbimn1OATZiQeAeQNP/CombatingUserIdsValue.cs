/*
 * Story value that returns the user ids the lobby network system currently reports as alive.
 * InitFromDsl only adjusts the flag. Substitute drops the cached result, and each Evaluate asks
 * the lobby system again and marks the result present. No argument values are ever evaluated, so
 * Analyze has nothing to do.
 */
using ScriptableData;

namespace Nlbimn1OATZiQeAeQNP
{
  /// <summary>
  /// Story value that takes no arguments and yields the list that
  /// LobbyNetworkSystem.Instance.GetAliveUserIds() returns.
  /// </summary>
  internal sealed class CombatingUserIdsValue : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    private bool mHaveValue;
    private object mValue;
    /// <summary>
    /// Stays 3 unless InitFromDsl receives a CallData whose id matches the table string, which
    /// lowers it to 2. Any other root leaves it at 3.
    /// </summary>
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(35046))
      {
        mFlag = 2;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      // The copy keeps the cached result and flag but gets no parent or params; those are set only
      // by Substitute.
      CombatingUserIdsValue tb0301FWorldSystemGetAllCombatingUserId = new CombatingUserIdsValue();
      tb0301FWorldSystemGetAllCombatingUserId.mHaveValue = mHaveValue;
      tb0301FWorldSystemGetAllCombatingUserId.mValue = mValue;
      tb0301FWorldSystemGetAllCombatingUserId.mFlag = mFlag;
      return tb0301FWorldSystemGetAllCombatingUserId;
    }

    public void Substitute(object parent, object[] args)
    {
      // After this, HaveValue reads false until the next Evaluate, although mValue still holds the
      // previous list.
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
      mValue = LobbyNetwork.LobbyNetworkSystem.Instance.GetAliveUserIds();
    }
  }
}
