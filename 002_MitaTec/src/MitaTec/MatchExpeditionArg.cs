/*
 * Pairs an id with an attribute value. The constructor sets both through the public setters, and
 * either can be changed later.
 */
namespace MitaTec
{
	// 匹配远征信息的参数
	 public class MatchExpeditionArg
	 {
		 
		 private  int m_Id ;
		 
		 private  int m_Attr ;
		 
		 public MatchExpeditionArg(int id,int attr)
		{
            this.Id = id;
            
            this.Attr = attr;
            }
		 
		 // 匹配的的玩家ID
		 
		 public  int Id 
		{
			 get 
			{
				 return m_Id ;
			}
			 set 
			{
				m_Id = value;
			}
		}
		 
		 // 属性
		 
		 public  int Attr 
		{
			 get 
			{
				 return m_Attr ;
			}
			 set 
			{
				m_Attr = value;
			}
		}
		}
}
