/*
 * Pairs an item id with an item count, both set by the constructor.
 */
namespace MitaTec
{
    public class RefineMaterial
    {
        public int ItemId;
        public int ItemNum;
        public RefineMaterial(int id, int num)
        {
            ItemId = id;
            ItemNum = num;
        }
    }
}
