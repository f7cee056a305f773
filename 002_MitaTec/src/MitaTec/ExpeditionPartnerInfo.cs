/*
 * A public id and hp pair. Reset sets both back to zero.
 */
namespace MitaTec
{
	//远征玩家信息
	 public class ExpeditionPartnerInfo
	 {
		 public  int Id ;
		 
		 public  int Hp ;
		 public  void Reset()
		{
			Id = 0;
			
			Hp = 0;
		}
		 public ExpeditionPartnerInfo()
		{
            }
		}
}
