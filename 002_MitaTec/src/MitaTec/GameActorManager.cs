/*
 * Creates, finds and removes the presentation actors for logic ids, keeping players and npcs in
 * two separate dictionaries. Each created GameObject is named after its id and registered with
 * LogicForGfxThread under that id. Removal drops the dictionary entry first, then unregisters the
 * object if it is still the registered one, then destroys it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MitaTec
{
    /// <summary>
    /// 表现层角色表：玩家与npc分表，对象按逻辑角色id登记到表现层对象表。
    /// </summary>
    public class GameActorManager
    {
        public static GameActorManager Instance
        {
            get { return s_Instance; }
        }

        //给玩家角色创建对象
        public void CreateEntity(int id)
        {
            // A second create for the same id is ignored, so the existing object is kept and no
            // second object is built.
            if (m_Actors.ContainsKey(id))
                return;
            GameObject obj = CreateGameObject(id);
            GameActor actor = new GameActor(id, obj);
            m_Actors[id] = actor;
        }
        //给npc创建对象与控制
        public void CreateController(int id)
        {
            if (m_NpcActors.ContainsKey(id))
                return;
            GameObject obj = CreateGameObject(id);
            NpcActor actor = new NpcActor(id, obj);
            m_NpcActors[id] = actor;
        }
        public GameActor GetActor(int id)
        {
            GameActor actor;
            m_Actors.TryGetValue(id, out actor);
            return actor;
        }
        public NpcActor GetNpcActor(int id)
        {
            NpcActor actor;
            m_NpcActors.TryGetValue(id, out actor);
            return actor;
        }
        public void RemoveActor(int id)
        {
            GameActor actor;
            if (m_Actors.TryGetValue(id, out actor)) {
                m_Actors.Remove(id);
                DestroyGameObject(id, actor);
            }
        }
        public void RemoveNpcActor(int id)
        {
            NpcActor actor;
            if (m_NpcActors.TryGetValue(id, out actor)) {
                m_NpcActors.Remove(id);
                DestroyGameObject(id, actor);
            }
        }
        //控制挂在npc表里，玩家没有单独的控制对象
        public void RemoveController(int id)
        {
            RemoveNpcActor(id);
        }

        private GameObject CreateGameObject(int id)
        {
            GameObject obj = new GameObject(id.ToString());
            LogicForGfxThread.RememberGameObject(id, obj, null);
            return obj;
        }
        private void DestroyGameObject(int id, GameActor actor)
        {
            // Players and npcs share one registration table, so one id present in both
            // dictionaries registers two objects under one key. Unregistering only when the
            // registered object is this actor's object leaves the other actor's registration in
            // place.
            if (LogicForGfxThread.GetGameObject(id) == actor.Actor) {
                LogicForGfxThread.ForgetGameObject(id);
            }
            if (null != actor.Actor) {
                Object.Destroy(actor.Actor);
            }
        }

        private Dictionary<int, GameActor> m_Actors = new Dictionary<int, GameActor>();
        private Dictionary<int, NpcActor> m_NpcActors = new Dictionary<int, NpcActor>();
        private static GameActorManager s_Instance = new GameActorManager();
    }
}
