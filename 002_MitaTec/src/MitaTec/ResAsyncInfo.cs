/*
 * Holds the state of one asynchronous load. While Operation is null, Progress and IsDone return
 * values stored through their setters; otherwise they read the attached AsyncOperation.
 */
namespace MitaTec
{
    using System;
    using UnityEngine;

    public class ResAsyncInfo
    {
        public bool IsError;
        public Coroutine CurCoroutine;
        public object Target;
        public string Tip;
        public AsyncOperation Operation;
        private bool isDone;
        private float progress;

        public float Progress
        {
            set
            {
                progress = value;
            }
            get
            {
                // The setters always write the backing field, so values set while Operation is
                // non-null stay hidden until Operation is set back to null.
                if (Operation == null)
                {
                    return progress;
                }
                return Operation.progress;
            }
        }

        public bool IsDone
        {
            set
            {
                isDone = value;
            }
            get
            {
                if (Operation == null)
                {
                    return isDone;
                }
                return Operation.isDone;
            }
        }

        public ResAsyncInfo()
        {
            // Tip starts empty rather than null.
            Tip = string.Empty;
        }

        /// <summary>
        /// 结束：IsDone 置为 isDone，进度为 1
        /// </summary>
        public void Completed(bool isDone)
        {
            IsDone = isDone;
            Progress = 1f;
        }
    }
}
