public enum UIDelayOneFrameInvoke
{
    /// <summary>
    /// Type_None is 0; the other states follow 1 to 3 in order.
    /// </summary>
    Type_None=0,
    Type_Start,//开始
    Type_Invoke,//执行死过
    Type_End,//结束
}
