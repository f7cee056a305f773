using System;
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// One object of each type: the AI keeps its per-logic data here (AiData_*), found by type.
    /// </summary>
    public class TypedDataCollection
    {
        public void AddData<T>(T data) where T : class
        {
            if (data != null)
            {
                m_Datas[typeof(T)] = data;
            }
        }

        public T GetData<T>() where T : class
        {
            object data = null;
            m_Datas.TryGetValue(typeof(T), out data);
            return data as T;
        }

        public void RemoveData<T>() where T : class
        {
            m_Datas.Remove(typeof(T));
        }

        public void Clear()
        {
            m_Datas.Clear();
        }

        private Dictionary<Type, object> m_Datas = new Dictionary<Type, object>();
    }
}
