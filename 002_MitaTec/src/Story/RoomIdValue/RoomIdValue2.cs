/*
 * Story value that returns the list from LobbyNetworkSystem.GetAllUserIds. It takes no arguments,
 * so InitFromDsl only checks the call id to set the flag. Substitute clears the present mark. Each
 * Evaluate fetches the list again and stores it.
 */
using ScriptableData;

namespace Story.RoomIdValue
{
  /// <summary>
  /// Story value that takes no arguments and yields the id list that
  /// LobbyNetworkSystem.Instance.GetAllUserIds() returns.
  /// </summary>
  internal sealed class RoomIdValue2 : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    private bool mHaveValue;
    private object mValue;
    /// <summary>
    /// Default 3, replaced by 2 when the call id matches.
    /// </summary>
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(35012))
      {
        mFlag = 2;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      // The copy has the same cached list and flag but no parent or params until Substitute is
      // called on it.
      RoomIdValue2 tb0301FWorldSystemGetAllNeedFightUserId = new RoomIdValue2();
      tb0301FWorldSystemGetAllNeedFightUserId.mHaveValue = mHaveValue;
      tb0301FWorldSystemGetAllNeedFightUserId.mValue = mValue;
      tb0301FWorldSystemGetAllNeedFightUserId.mFlag = mFlag;
      return tb0301FWorldSystemGetAllNeedFightUserId;
    }

    public void Substitute(object parent, object[] args)
    {
      // Clears only the present mark; mValue keeps the old list until Evaluate replaces it.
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
      // A new call on every Evaluate, so the stored list reflects the lobby state at evaluation
      // time.
      mValue = LobbyNetwork.LobbyNetworkSystem.Instance.GetAllUserIds();
    }
  }
}
