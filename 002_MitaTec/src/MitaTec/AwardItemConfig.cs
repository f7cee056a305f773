/*
 * Holds one award row: an id, one item id for each of four hero kinds, an item count and a weight.
 * It fills its fields from a DBC row or a BinaryTable record. It writes them back through the
 * private sequential struct, whose seven int slots fix a 28-byte record. GetItem then picks the
 * item id that matches a given hero id.
 */
using System.Runtime.InteropServices;
namespace MitaTec
{
	public sealed class AwardItemConfig : IData2
	{
		 
        public int Id;
        public int WarriorItemId;
        public int RogueItemId;
        public int MageItemId;
        public int GunnerItemId;
        public int ItemNum;
        public int Weight;
		
		/// <summary>
		/// Every field passes 0 as the extractor default, unlike the three counts in
		/// TalentDungeonConfig, which pass 1.
		/// </summary>
		public bool CollectDataFromDBC(DBC_Row node)
		{
            Id = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(56980), 0);
            WarriorItemId = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65498), 0);
            RogueItemId = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65528), 0);
            MageItemId = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65554), 0);
            GunnerItemId = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65578), 0);
            ItemNum = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(65606), 0);
            Weight = DBCUtil.ExtractNumeric<int>( node, StringTable.Strings.Get(57502), 0);
			return true;
		}
		
		/// <summary>
		/// The slot names differ from the field names, but only slot order and type matter to the
		/// layout. CollectDataFromBinary and AddToBinary pair each slot with its field.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
        struct AwardItemRecord
        {
            internal int Id4;
            internal int WarriorItemId6;
            internal int RogueItemId;
            internal int MageItemId5;
            internal int GunnerItemId4;
            internal int ItemNum6;
            internal int Weight5;
        }
		
		public	unsafe	bool	CollectDataFromBinary( BinaryTable table, int index )
		{
			AwardItemRecord tmpData = ReadRecord( table, index );
                Id= DBCUtil.ExtractInt( table, tmpData.Id4 );
                WarriorItemId= DBCUtil.ExtractInt( table, tmpData.WarriorItemId6 );
                RogueItemId= DBCUtil.ExtractInt( table, tmpData.RogueItemId );
                MageItemId= DBCUtil.ExtractInt( table, tmpData.MageItemId5 );
                GunnerItemId= DBCUtil.ExtractInt( table, tmpData.GunnerItemId4 );
                ItemNum= DBCUtil.ExtractInt( table, tmpData.ItemNum6 );
                Weight= DBCUtil.ExtractInt( table, tmpData.Weight5 );
			return true;
		}
		
		public	unsafe	void	AddToBinary( BinaryTable table )
		{
			AwardItemRecord tmpData = new AwardItemRecord();
			tmpData.Id4 = DBCUtil.SetValue( table, Id, 0 );
			tmpData.WarriorItemId6 = DBCUtil.SetValue( table, WarriorItemId, 0 );
			tmpData.RogueItemId = DBCUtil.SetValue( table, RogueItemId, 0 );
			tmpData.MageItemId5 = DBCUtil.SetValue( table, MageItemId, 0 );
			tmpData.GunnerItemId4 = DBCUtil.SetValue( table, GunnerItemId, 0 );
			tmpData.ItemNum6 = DBCUtil.SetValue( table, ItemNum, 0 );
			tmpData.Weight5 = DBCUtil.SetValue( table, Weight, 0 );
			byte[] buf = WriteRecord( tmpData );
			table.Records.Add( buf );
		}
		
		public	int	GetId()
		{
			return Id;
		}
		
		private	unsafe	AwardItemRecord	ReadRecord( BinaryTable table,int index )
		{
			byte[] buf = table.Records[index];
			// The buffer at index is reinterpreted in place, so it must hold at least 28 bytes.
			fixed( byte *ptr = buf )
			{
				return *(AwardItemRecord*)ptr;
			}
		}
		
		private	static unsafe byte[]	WriteRecord( AwardItemRecord record )
		{
			byte[] buf = new byte[sizeof(AwardItemRecord)];
			fixed( byte *ptr = buf )
			{
				AwardItemRecord* pData = ( AwardItemRecord* )ptr;
				*pData = record;
			}
			return buf;
		}

        // 根据职业，得到奖励物品
        public int GetItem(int heroId)
        {
            // Any hero id outside 1 to 4 leaves this at 0, so GetItem(5) returns 0. A caller
            // cannot tell an unknown hero from a row whose item id is 0.
            int itemId = 0;
            switch (heroId)  // 1-战士，2-刺客，3-法师，4-射手
            {
                // Case order has no effect: heroId 3 yields MageItemId and heroId 2 yields
                // RogueItemId.
                case 1:
                    itemId = WarriorItemId;
                    break;
                case 3:
                    itemId = MageItemId;
                    break;
                case 2:
                    itemId = RogueItemId;
                    break;
                case 4:
                    itemId = GunnerItemId;
                    break;
            }

            return itemId;
        }
	}
}
