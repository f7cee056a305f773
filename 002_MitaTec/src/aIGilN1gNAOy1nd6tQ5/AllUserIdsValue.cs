/*
 * Story value that collects the id of every user in WorldSystem's user manager into a new list on
 * each Evaluate. A small helper object holds the list while VisitValues calls it once per user,
 * and the finished list becomes the value. The flag is set from the call id. Substitute clears
 * HaveValue, and Evaluate sets it again.
 */
using System.Collections.Generic;
using MitaTec;
using ScriptableData;

namespace aIGilN1gNAOy1nd6tQ5
{
  internal sealed class AllUserIdsValue : StorySystem.IStoryValue<object>
  {
    private object mParent;
    private object[] mParams;
    private bool mHaveValue;
    private object mValue;
    /// <summary>
    /// Left at 3 unless InitFromDsl matches the call id, which makes it 2.
    /// </summary>
    private int mFlag = 3;

    public void InitFromDsl(ScriptableData.ISyntaxComponent root)
    {
      ScriptableData.CallData callData = root as ScriptableData.CallData;
      if (callData != null && callData.GetId() == StringTable.Strings.BycMlY98Yu3(34232))
      {
        mFlag = 2;
      }
    }

    public StorySystem.IStoryValue<object> Clone()
    {
      AllUserIdsValue tb0301FWorldSystemGetAllNeedFightUserIdCamp = new AllUserIdsValue();
      tb0301FWorldSystemGetAllNeedFightUserIdCamp.mHaveValue = mHaveValue;
      tb0301FWorldSystemGetAllNeedFightUserIdCamp.mValue = mValue;
      tb0301FWorldSystemGetAllNeedFightUserIdCamp.mFlag = mFlag;
      return tb0301FWorldSystemGetAllNeedFightUserIdCamp;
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
      // A fresh collector and list per Evaluate, so a list returned earlier is not modified by
      // later evaluations.
      UserIdCollector impl = new UserIdCollector();
      impl.users = new List<object>();
      // AddUserId is passed as the visitor callback and runs once for each user. With no users the
      // result is an empty list rather than null.
      WorldSystem.Instance.UserManager.Users.VisitValues(impl.AddUserId);
      mHaveValue = true;
      mValue = impl.users;
    }

    /// <summary>
    /// Exists only to give VisitValues a method that appends into a list owned by the current
    /// evaluation.
    /// </summary>
    private sealed class UserIdCollector
    {
      internal List<object> users;

      public void AddUserId(UserInfo userInfo)
      {
        // Ids are stored as object, so each id is boxed if GetId returns a value type.
        users.Add(userInfo.GetId());
      }
    }
  }
}
