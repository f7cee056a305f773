/*
 * A process-wide singleton that looks up character views by id in ViewManager.Instance and stores
 * no views itself.
 */
using MitaTec;

namespace GfxEntities
{
    /// <summary>
    /// 房间服务器消息处理取角色表现的入口，表现登记在ViewManager里。
    /// </summary>
    public class GfxEntityManager
    {
        public static GfxEntityManager GetInstance()
        {
            return s_Instance;
        }

        public UserView GetUserView(int id)
        {
            return ViewManager.Instance.GetUserViewByID(id);
        }
        //玩家优先，其次npc
        public CharacterView GetCharacterView(int id)
        {
            // If a player and an npc share an id, the player's view wins; null comes back when
            // neither is registered.
            CharacterView view = ViewManager.Instance.GetUserViewByID(id);
            if (null == view) {
                view = ViewManager.Instance.GetNpcViewByID(id);
            }
            return view;
        }

        private static GfxEntityManager s_Instance = new GfxEntityManager();
    }
}
