namespace DashFireSpatial
{
    /// <summary>
    /// 空间查找里的几何体（三角形等）
    /// </summary>
    public interface IGeometry
    {
    }
}
