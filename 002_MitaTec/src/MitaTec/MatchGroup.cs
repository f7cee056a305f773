/*
 * Three ranked targets in public fields, each null until assigned.
 */
namespace MitaTec
{
	// 组队排位信息
	 public class MatchGroup
	 {
		 
		 // 排名第一的玩家
		 
		public ArenaTargetInfo One;
		 
		 // 排名第二的玩家
		 
		public ArenaTargetInfo Two;
		 
		 // 排名第三的玩家
		 
		public ArenaTargetInfo Three;	
		 public MatchGroup()
		{
            }
		}
}
