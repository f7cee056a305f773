/*
 * Holds data only, with no behaviour; replaceid starts at 0, dofunction at null and islogic at
 * false.
 */
using MitaTec;
using UnityEngine;


/// <summary>
/// 用于客户端显示弹出框信息的结构体
/// </summary>
class DialogMessageInfo
{
    public int replaceid = 0;
    public string message;
    public string button0;
    public string button1;
    public string button2;
    public MyAction<int> dofunction = null;
    public bool islogic = false;
}
