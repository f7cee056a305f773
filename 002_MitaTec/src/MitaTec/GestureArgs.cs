/*
 * Carries one recognized gesture from the presentation layer; selectedObjID starts at -1 and the
 * other fields start at their defaults.
 */
namespace MitaTec
{
    /// <summary>
    /// 表现层识别出的一次手势：手势名、选中的对象、输入方式与落点/朝向。
    /// </summary>
    public sealed class GestureArgs
    {
        public string name;
        public int selectedObjID = -1;
        public InputType inputType;
        public float airWelGamePosX;
        public float airWelGamePosY;
        public float airWelGamePosZ;
        public float towards;
        public float attackRange;
    }
}
