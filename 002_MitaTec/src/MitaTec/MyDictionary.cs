using System.Collections.Generic;

namespace MitaTec
{
    /// <summary>
    /// 数据表使用的字典，即 Dictionary 本身（调用方按 Dictionary 的枚举器使用它）。
    /// </summary>
    public class MyDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}
