/*
 * Story value that answers whether the network proxy is connected, but only when the world runs
 * with a room server. In that case it evaluates to whatever IsConnected returns, and otherwise to
 * 0. It has no arguments. The flag comes from the call id, Substitute clears HaveValue, and
 * Evaluate recomputes the value.
 */
using MitaTec;
using ScriptableData;

namespace Story.RoomServerPlayerId
{
  /// <summary>
  /// Yields the value from NetworkSystemProxy.GetInstance().IsConnected() when a room server is
  /// used, and otherwise 0.
  /// </summary>
  internal sealed class RoomServerPlayerId2 : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    private bool mHaveValue;
    private object mValue;
    /// <summary>
    /// 3 by default, and 2 after InitFromDsl sees the matching call id.
    /// </summary>
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(35076))
      {
        mFlag = 2;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      // Parent and params are left unset on the clone; Substitute supplies them.
      RoomServerPlayerId2 tb0301FWorldSystemIsRunWithRoomServer = new RoomServerPlayerId2();
      tb0301FWorldSystemIsRunWithRoomServer.mHaveValue = mHaveValue;
      tb0301FWorldSystemIsRunWithRoomServer.mValue = mValue;
      tb0301FWorldSystemIsRunWithRoomServer.mFlag = mFlag;
      return tb0301FWorldSystemIsRunWithRoomServer;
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
      // The proxy is consulted only in room-server mode. Outside it, the value is the boxed int 0,
      // which need not have the same type as IsConnected's result, so consumers should allow for
      // both.
      if (WorldSystem.Instance.IsRunWithRoomServer())
      {
        mValue = TWQ16i9wPYnTp6KEr1x.NetworkSystemProxy.GetInstance().IsConnected();
      }
      else
      {
        mValue = 0;
      }
    }
  }
}
