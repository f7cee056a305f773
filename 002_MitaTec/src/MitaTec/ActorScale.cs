namespace MitaTec
{
    /// <summary>
    /// 角色的显示尺寸（血条飘字的高度）。
    /// </summary>
    public class ActorScale
    {
        public int Heigth;
    }
}
