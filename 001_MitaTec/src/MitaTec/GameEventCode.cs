
/*
 * Codes for the game's startup steps, from game start and update checks through login and hero
 * creation to entering the city. Step values run from 0 to 24 with gaps, and Begin stands apart at
 * 101.
 */
namespace MitaTec
{
    public enum GameEventCode
    {
        Begin = 101,
        GameStart = 0,
        PlayerCG = 1,
        CheckUpdate = 2,
        CheckResult = 3,
        StartUpdate = 4,
        EndUpdate = 5,
        StartExtract = 6,
        EndExtract = 7,
        LoadAssets = 8,
        EndAssets = 9,
        ServerList = 10,
        StartLogin = 11,
        EndLogin = 12,
        VerifyToken = 13,
        VerifyResult = 16,
        ShowHeroUI = 17,
        SelectHero = 18,
        CreateHero = 19,
        CreateResult = 21,
        PlayHeroMovie = 22,
        EnterGuides = 23,
        EnterCity = 24,
    }
}
