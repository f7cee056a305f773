/// <summary>
/// Hero ids (PlayerConfig ids, RoleInfo.HeroId) under the names the screens use; Berserker, Pusher and Rager name the same three heroes as ID_Warrior, ID_Ranger and ID_Mage.
/// </summary>
public enum HeroIdEnum
{
    ID_Warrior = 1,
    ID_Ranger = 2,
    ID_Mage = 3,
    ID_Gunner = 4,
    Berserker = 1,
    Pusher = 2,
    Rager = 3,
}
