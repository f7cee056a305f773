/*
 * Base MonoBehaviour that routes the Unity messages it handles (Awake, Start, Update, LateUpdate,
 * OnEnable, OnDisable, OnDestroy) to matching virtual Impl methods and catches any exception they
 * throw. A subclass overrides the Impl methods rather than the messages. Any exception is written
 * to Debug.Log with its stack trace, and the message returns normally instead of propagating.
 */
using System;
using UnityEngine;

public class Unity3dBaseScript : MonoBehaviour
{
    /// <summary>
    /// Unity finds these methods by name, so a subclass that declares its own Awake, or any other
    /// message here, hides this one and loses both the Impl call and the exception catch.
    /// </summary>
    protected void Awake()
    {
        try
        {
            AwakeImpl();
        }
        catch (System.Exception ex)
        {
            string info = string.Format("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            Debug.Log(info);
        }
    }

    protected void Start()
    {
        try
        {
            StartImpl();
        }
        catch (System.Exception ex)
        {
            string info = string.Format("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            Debug.Log(info);
        }
    }

    protected void Update()
    {
        try
        {
            UpdateImpl();
        }
        catch (System.Exception ex)
        {
            string info = string.Format("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            Debug.Log(info);
        }
    }

    protected void LateUpdate()
    {
        try
        {
            LateUpdateImpl();
        }
        catch (System.Exception ex)
        {
            string info = string.Format("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            Debug.Log(info);
        }
    }

    protected void OnEnable()
    {
        try
        {
            OnEnableImpl();
        }
        catch (System.Exception ex)
        {
            string info = string.Format("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            Debug.Log(info);
        }
    }

    protected void OnDisable()
    {
        try
        {
            OnDisableImpl();
        }
        catch (System.Exception ex)
        {
            string info = string.Format("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            Debug.Log(info);
        }
    }

    protected void OnDestroy()
    {
        try
        {
            OnDestroyImpl();
        }
        catch (System.Exception ex)
        {
            string info = string.Format("Exception {0}\n{1}", ex.Message, ex.StackTrace);
            Debug.Log(info);
        }
    }

    /// <summary>
    /// Each default is empty, so a subclass overrides only the hooks it needs.
    /// </summary>
    protected virtual void AwakeImpl()
    { }

    protected virtual void StartImpl()
    { }

    protected virtual void UpdateImpl()
    { }

    protected virtual void OnEnableImpl()
    { }

    protected virtual void OnDisableImpl()
    { }

    protected virtual void OnDestroyImpl()
    { }

    protected virtual void LateUpdateImpl()
    { }
}
