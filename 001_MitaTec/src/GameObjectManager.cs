using System.Collections;
using UnityEngine;
using MitaTec;

/// <summary>
/// Objects made from a resource and recycled by themselves: NewObject takes one (from the
/// resource system's pool) and gives it back after the recycle time.
/// </summary>
public class GameObjectManager
{
    public static GameObjectManager Instance
    {
        get { return s_Instance; }
    }

    public GameObject NewObject(string path, float recycleTime)
    {
        GameObject obj = ResourceSystem.NewObject(path) as GameObject;
        if (null != obj && recycleTime > 0 && null != CoroutineProxy.Instance)
        {
            CoroutineProxy.Instance.StartCoroutine(RecycleLater(obj, recycleTime));
        }
        return obj;
    }

    private IEnumerator RecycleLater(GameObject obj, float recycleTime)
    {
        yield return new WaitForSeconds(recycleTime);
        if (null != obj && !ResourceSystem.RecycleObject(obj))
        {
            Object.Destroy(obj);
        }
    }

    private static GameObjectManager s_Instance = new GameObjectManager();
}
