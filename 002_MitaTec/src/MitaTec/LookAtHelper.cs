namespace MitaTec
{
    /// <summary>
    /// 镜头注视的辅助，WorldSystem只持有它。
    /// </summary>
    public class LookAtHelper
    {
    }
}
