/// <summary>
/// 上一场排位赛的结果（段位、积分的前后值），结果面板 MarsVictory01 读取。
/// </summary>
public class MarsResultInfo
{
    public int rankid = 0;
    public int oldrankid = 0;
    public int point = 0;
    public int oldpoint = 0;
}
