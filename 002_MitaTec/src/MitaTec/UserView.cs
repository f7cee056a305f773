namespace MitaTec
{
    /// <summary>
    /// 玩家表现。
    /// </summary>
    public class UserView : CharacterView
    {
        public UserView(int id) : base(id)
        {
        }
        //表现对象还在且可见时才能切换镜头状态
        public bool UpdateCameraState()
        {
            UnityEngine.GameObject obj = Actor;
            return null != obj && obj.activeSelf;
        }
    }
}
