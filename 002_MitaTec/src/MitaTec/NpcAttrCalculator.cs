namespace MitaTec
{
    /// <summary>
    /// Works out an npc's actual attributes: its base ones, what it wears, its legacies, scaled
    /// by its hit point and energy coefficients.
    /// </summary>
    public static class NpcAttrCalculator
    {
        public static void Calc(NpcInfo npc)
        {
            if (npc == null)
            {
                return;
            }
            CharacterProperty prop = new CharacterProperty();
            prop.CopyFrom(npc.GetBaseProperty());
            int level = npc.GetLevel();
            for (int i = 0; i < EquipmentStateInfo.c_EquipmentCapacity; ++i)
            {
                AttrCalculator.AddItem(prop, npc.GetEquipmentStateInfo().GetEquipmentData(i), level);
            }
            foreach (ItemDataInfo legacy in npc.GetLegacyStateInfo().GetAllLegacyData())
            {
                AttrCalculator.AddItem(prop, legacy, level);
            }
            AttrCalculator.ApplyCoefficient(npc, prop);
            npc.GetActualProperty().CopyFrom(prop);
        }
    }
}
