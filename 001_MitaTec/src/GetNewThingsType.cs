using UnityEngine;

/// <summary>
/// 获得新功能类型
/// </summary>
public enum GetNewThingsType
{
    T_Skill = 0, //技能类型
    T_Function,  //插件功能
    T_Partner,   //英雄类型
    T_Actives,    //部分活动--每日首充
    T_Actives2,    //部分活动--在线福利
}

/// <summary>
/// Value struct, but tf is a reference, so copies share one Transform.
/// </summary>
public struct NewThings
{
    public string name;
    public int id;
    public int num;
    public Transform tf;
    public GetNewThingsType type;
    public int posArea;
}
