/*
 * Plain holder pairing an item id with a level and an item count.
 */
namespace MitaTec
{
    public class PrizeItemConfig
    {
        public int ItemId;
        public int Level;
        public int ItemNum;
    }
}
