/*
 * Holds three public strings, a name and two introductions, without logic.
 */
using UnityEngine;


public class HeroInfo
{
    public string HeroName;
    public string HeroIntroduction;
    public string HeroIntroduction2;
}
