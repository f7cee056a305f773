/*
 * Keeps values in insertion order and finds them by key in constant time. A dictionary maps each
 * key to its node in a linked list, so lookups go through the dictionary and ordered walks go
 * through the list. Every add and remove updates both collections together, so Count, taken from
 * the dictionary, equals the list length.
 */
using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 按加入顺序排列、又能按键查找的字典：值放在链表里，键映射到链表节点。遍历时可从FirstValue沿Next前进。
    /// </summary>
    public sealed class LinkedListDictionary<TKey, TValue>
    {
        public int Count
        {
            get { return m_Dict.Count; }
        }
        public LinkedListNode<TValue> FirstValue
        {
            get { return m_List.First; }
        }

        public bool Contains(TKey key)
        {
            return m_Dict.ContainsKey(key);
        }
        public bool TryGetValue(TKey key, out TValue value)
        {
            LinkedListNode<TValue> node;
            if (m_Dict.TryGetValue(key, out node)) {
                value = node.Value;
                return true;
            }
            value = default(TValue);
            return false;
        }
        public void AddLast(TKey key, TValue value)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so remove a key before
            // adding it again.
            m_Dict.Add(key, m_List.AddLast(value));
        }
        public bool Remove(TKey key)
        {
            LinkedListNode<TValue> node;
            if (m_Dict.TryGetValue(key, out node)) {
                m_Dict.Remove(key);
                // Removing by the stored node takes constant time, with no search through the
                // list.
                m_List.Remove(node);
                return true;
            }
            return false;
        }
        public void Clear()
        {
            m_Dict.Clear();
            m_List.Clear();
        }
        /// <summary>
        /// 按顺序对每个值调用visitor
        /// </summary>
        public void VisitValues(MyAction<TValue> visitor)
        {
            for (LinkedListNode<TValue> node = m_List.First; null != node; ) {
                // next is saved before the call, so visitor may Remove the current value's key
                // without ending the walk.
                LinkedListNode<TValue> next = node.Next;
                visitor(node.Value);
                node = next;
            }
        }

        private Dictionary<TKey, LinkedListNode<TValue>> m_Dict = new Dictionary<TKey, LinkedListNode<TValue>>();
        private LinkedList<TValue> m_List = new LinkedList<TValue>();
    }
}
