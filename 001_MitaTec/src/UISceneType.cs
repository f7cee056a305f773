/// <summary>
/// 不同的界面类别(PVE,PVP,试炼副本,),只有Login和Game界面需要特俗处理。
/// </summary>
public enum UISceneType
{
    LoginScene = 0, //登入界面
    MainCityScene = 1, //主城界面
    /// <summary>
    /// Value 2 is unused: MainCityScene is 1 and PveScene is 3, so values aren't contiguous.
    /// </summary>
    PveScene = 3, //Pve战斗界面
    PvpScene = 4, //Pvp战斗界面
    TreasureScene = 5,//箱子副本
    MultiPveScene = 6,//多人PVE
    JinBiScene = 7,    //金币副本 
    PvapScene = 8,     //多人PVP
    PlatformDefense = 9,//平台防御
    Moba = 10,          //MOBA
    Pair = 11,          //双人副本
    Partner = 12,        //伙伴试练
    SecretArea = 13,    //神秘地域
    Loot = 14,          //极限掠夺
    CorpsPve = 15,      //联盟副本
    FieldScene = 16,    //大世界
    CorpsBattle = 17,   //联盟战争
}
