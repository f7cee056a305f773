/*
 * Returns the midpoint of two 3D points by averaging each coordinate; for example (0,2,4) and
 * (2,4,6) give (1,3,5).
 */
namespace MitaTec
{
  /// <summary>
  /// 
  /// 3D空间运算的各种算法块
  /// 
  /// </summary>
  public class Geometry3D
  {
    /// <summary>
    /// 获得2点连线的中点座标
    /// </summary>
    public static ScriptRuntime.Vector3 GetCenter(ScriptRuntime.Vector3 fvPos1, ScriptRuntime.Vector3 fvPos2)
    {
      return new ScriptRuntime.Vector3
      {
        X = (fvPos1.X + fvPos2.X) / 2f,
        Y = (fvPos1.Y + fvPos2.Y) / 2f,
        Z = (fvPos1.Z + fvPos2.Z) / 2f
      };
    }
  }
}
