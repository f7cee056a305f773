/// <summary>
/// Hero class codes run from 1 to 6, so the value 0 matches no member.
/// </summary>
public enum UIHeroType
{
    Jianshi = 1,
    Cike = 2,
    Master = 3,
    Gunner = 4,
    Gunner_Branch = 5,
    Gunner_Mecha = 6,
}
