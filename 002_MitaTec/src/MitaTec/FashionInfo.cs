namespace MitaTec
{
    /// <summary>
    /// Fashion slots. The first three (wing, weapon, cloth) are the ones a role dresses and the
    /// fight score counts; callers walk them as 0..2.
    /// </summary>
    public class FashionInfo
    {
        public enum EnumFashionIndex
        {
            E_Fashion_Invalid = -1,
            E_Fashion_Wing = 0,
            E_Fashion_Weapon = 1,
            E_Fashion_Cloth = 2,
            E_Fashion_Head = 3,
            E_Fashion_Mount = 4,
            E_Fashion_Max = 5,
            Cloth = E_Fashion_Cloth,
            FashionIdx_FashionWing = E_Fashion_Wing,
            FashionIndex_Coat = E_Fashion_Cloth,
            FashionIndex_Weapon = E_Fashion_Weapon,
            FashionIndex_Humanoid = E_Fashion_Wing,
        }
    }
}
