/*
 * Appended attribute kinds for the UI, and whether a value shows as absolute or percent.
 */
using UnityEngine;


public enum UIAppendAttrEnum
{
    AddHpMax1=0,
    AddAd1,
    AddCri1,
    AddPow1,
    AddBackHitPow1,
    AddHpMax2,
    AddAd2,
    AddAdp2,
    AddMdp2,
    AddFireDam1,
    AddFireErd1,
    AddAdp1,
    AddMdp1,
}

public enum UIAttrShowType
{
    Absolute = 0,//绝对值
    Percent = 1//百分比
}
