/*
 * Plain data holder for one auction entry: its guid, the seller's nickname, the item's status and
 * time left, type, count, item details and price. There is no validation, so each setter stores
 * any value it is given.
 */
namespace MitaTec
{
	public class AuctionInfo
	 {
		 
		 private  ulong m_AuctionGuid ;
		 
		 private  string m_UserNickName ;
		 
		 private  int m_ItemStatus ;
		 
		 /// <summary>
		 /// Kept as a long, unlike the int fields around it.
		 /// </summary>
		 private  long m_StatusLeftTime ;
		 
		 private  int m_ItemType ;
		 
		 private  int m_ItemNum ;
		 
		 /// <summary>
		 /// Stores the reference it is given, so the entry and the caller share one item object.
		 /// </summary>
		 private  ItemDataInfo m_ItemInfo ;
		 
		 private  int m_Price ;
		 
		 
		 
		 public  ulong AuctionGuid 
		{
			 get 
			{
				 return m_AuctionGuid ;
			}
			 set 
			{
				m_AuctionGuid = value;
			}
		}
		 
		 
		 public  string UserNickName 
		{
			 get 
			{
				 return m_UserNickName ;
			}
			 set 
			{
				m_UserNickName = value;
			}
		}
		 
		 
		 public  int ItemStatus 
		{
			 get 
			{
				 return m_ItemStatus ;
			}
			 set 
			{
				m_ItemStatus = value;
			}
		}
		 
		 
		 
		 public  long StatusLeftTime 
		{
			 get 
			{
				 return m_StatusLeftTime ;
			}
			 set 
			{
				m_StatusLeftTime = value;
			}
		}
		 
		 
		 public  int ItemType 
		{
			 get 
			{
				 return m_ItemType ;
			}
			 set 
			{
				m_ItemType = value;
			}
		}
		 
		 
		 public  int ItemNum 
		{
			 get 
			{
				 return m_ItemNum ;
			}
			 set 
			{
				m_ItemNum = value;
			}
		}
		 
		 
		 public  ItemDataInfo ItemInfo 
		{
			 get 
			{
				 return m_ItemInfo ;
			}
			 set 
			{
				m_ItemInfo = value;
			}
		}
		 
		 
		 public  int Price 
		{
			 get 
			{
				 return m_Price ;
			}
			 set 
			{
				m_Price = value;
			}
		}
		 /// <summary>
		 /// Leaves every field at its default: numbers are zero, and the nickname and item details
		 /// are null until they are set.
		 /// </summary>
		 public AuctionInfo()
		{
            }
		}
}
