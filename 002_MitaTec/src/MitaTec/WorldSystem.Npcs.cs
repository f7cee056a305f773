/*
 * Keeps the NPC side of the world in step across spawning, counting, death handling and a
 * blocked-cell mesh, all working on the shared NPC manager, user manager, local player and running
 * scene. Spawners look up a unit in the running scene, or build one in place. They add it to the
 * NPC manager, then may place it, set its level and stats, and give it a skill controller. Death
 * handlers use the live counts to post Interpreter messages, and for kills by the local player
 * they spawn pickup NPCs through DropEnterWorld and DropOutGoOutLogic. UpdateCells builds the cell
 * meshes on its first successful call and only toggles their visibility after that, until
 * DeleteCells resets the built flag.
 */
using System;
using System.Collections.Generic;
using ScriptRuntime;
using MitaTec;

namespace MitaTec
{
    ///////////////////////////////////////////
    //游戏世界系统管理器
    public partial class WorldSystem
    {
        /// <summary>
        /// Runs only in PVE or pure-client scenes, and returns early on a null NPC. Each message
        /// carries the NPC id, the current combat NPC count, its UniqueId and its KillerId, so
        /// script handlers can tell when the field is clear.
        /// </summary>
        private void OnNpcDie(NpcInfo npcInfo) //:void
        {
            if (npcInfo == null)
            {
                return;
            }

            if (IsPveScene() || IsPureClientScene())
            {
                Interpreter.Instance.SendMessage(GFDef.strcmp(42486), npcInfo.GetId(), GetNpcNum(), npcInfo.UniqueId, npcInfo.KillerId);
                // The second message is built by formatting the unit id into a template, so a
                // script can react to one kind of unit dying as well as to any death.
                Interpreter.Instance.SendMessage(string.Format(GFDef.strcmp(42508), npcInfo.GetUnitId()), npcInfo.GetId(), GetNpcNum(), npcInfo.UniqueId, npcInfo.KillerId);

                // The view may be absent, for example for an NPC with no visual; then the layer
                // change is simply skipped.
                CharacterView npcView = GfxEntities.GfxEntityManager.GetInstance().GetCharacterView(npcInfo.GetId());
                if (npcView != null)
                {
                    GfxForLogicThread.SetLayer(npcView.GetActor(), GFDef.strcmp(42538));
                }
                // Boss handling only happens in elite or story scenes. NpcType 8 marks a boss, and
                // the same value is what GetBossNum counts.
                if (IsELiteScene() || IsStoryScene())
                {
                    if (npcInfo.NpcType == 8) //Boss
                    {
                        // When no boss with EmptyBloodTime <= 0 is left, the follow-up steps run
                        // once per such death: the message, the graphics event, the flag and the
                        // hooker fire point cleanup.
                        if (GetBossNum() <= 0)
                        {
                            Interpreter.Instance.SendMessage(GFDef.strcmp(42570));
                            GfxForLogicThread.PublishGfxEvent(GFDef.strcmp(42600), GFDef.strcmp(2520));

                            IY9WOvqdCU = true;
                            ClearHookerFirePoint();
                        }
                    }
                }
                // Non-combat NPCs, such as drops, don't go through the count check, so their
                // deaths never trigger the "all cleared" message.
                if (npcInfo.IsCombatNpc())
                {
                    SendNpcDieMsgToServer(npcInfo.GetId());
                }
            }


        }
        /// <summary>
        /// The result depends only on the count. A message goes to the Interpreter when GetNpcNum
        /// reaches zero, and no other action is taken here.
        /// </summary>
        private void SendNpcDieMsgToServer(int npcId)
        {
            int num = GetNpcNum();
            if (num == 0)
            {
                Interpreter.Instance.SendMessage(GFDef.strcmp(42642));
            }
        }
        private void ClearAllNpc()
        {
            Interpreter.Instance.SendMessage(GFDef.strcmp(42670));
        }
        /// <summary>
        /// Counts every non-null user that is not dead, walking the linked list from FirstValue
        /// through Next. With three users of whom one is dead, it returns 2.
        /// </summary>
        internal int GetUserNum()
        {
            int allNum = 0;
            
            for (LinkedListNode<UserInfo> itr = m_UserMgr.Users.FirstValue; itr != null; itr = itr.Next)
            {
                UserInfo spaceObj = itr.Value;
                
                if (spaceObj != null && !spaceObj.IsDead())
                {
                    ++allNum;
                }
            }
            return allNum;
        }

        /// <summary>
        /// A combat NPC counts only while its EmptyBloodTime is zero or negative. Non-combat NPCs
        /// and entries with a positive EmptyBloodTime are skipped, so the total can be lower than
        /// the manager's list length.
        /// </summary>
        internal int GetNpcNum() //:returns:int
        {
            int allNum = 0;
            

            for (LinkedListNode<NpcInfo> itr = m_NpcMgr.Npcs.FirstValue; itr != null; itr = itr.Next)
            {
                NpcInfo spaceObj = itr.Value;
                if (spaceObj != null && spaceObj.EmptyBloodTime <= 0 && spaceObj.IsCombatNpc())
                {
                    ++allNum;
                }
            }
            return allNum;
        }
        /// <summary>
        /// Uses the same EmptyBloodTime rule as GetNpcNum but selects NpcType 8 rather than
        /// IsCombatNpc, so the two counts are filtered independently.
        /// </summary>
        internal int GetBossNum()
        {
            int allNum = 0;

            for (LinkedListNode<NpcInfo> itr = m_NpcMgr.Npcs.FirstValue; itr != null; itr = itr.Next)
            {
                NpcInfo spaceObj = itr.Value;
                if (spaceObj != null && spaceObj.EmptyBloodTime <= 0 && spaceObj.NpcType == 8)
                {
                    ++allNum;
                }
            }
            return allNum;
        }

        /// <summary>
        /// Adds a relation test to the GetNpcNum filter. CharacterInfo.GetRelation is called with
        /// cInfo first and the NPC second, and the result must equal relation exactly.
        /// </summary>
        internal int GetNpcNumByRelation(CharacterInfo cInfo, CharacterRelation relation)
        {
            int allNum = 0;
            
            for (LinkedListNode <NpcInfo> itr = m_NpcMgr.Npcs.FirstValue; itr != null; itr = itr.Next)
            {
                NpcInfo spaceObj = itr.Value;
                if (spaceObj != null && spaceObj.EmptyBloodTime <= 0 && spaceObj.IsCombatNpc()
                    && CharacterInfo.GetRelation(cInfo, spaceObj) == relation)
                {
                    ++allNum;
                }
            }
            return allNum;
        }

        /// <summary>
        /// Same filter as GetNpcNum, narrowed to NPCs whose GetCampId equals campId. A camp with no
        /// live combat NPCs gives 0.
        /// </summary>
        internal int GetNpcNumByCamp(int campId)
        {
            int allNum = 0;

            for (LinkedListNode<NpcInfo> itr = m_NpcMgr.Npcs.FirstValue; itr != null; itr = itr.Next)
            {
                NpcInfo spaceObj = itr.Value;
                if (spaceObj != null && spaceObj.EmptyBloodTime <= 0 && spaceObj.IsCombatNpc()
                    && spaceObj.GetCampId() == campId)
                {
                    ++allNum;
                }
            }
            return allNum;
        }

        internal int GetHeroNum()//:returns:int
        {
            //其它玩家，不在这里统计
            UserInfo user_info = Instance.GetLocalUserInfo();
            // Returns 0 or 1: 0 when there is no local player or the local player is dead,
            // otherwise 1.
            if (user_info == null || user_info.IsDead())
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Drops are produced only for NPCs the local player killed, compared through PlayerSelfId,
        /// and only in pure-client or PVE scenes. Each kind is looked up by the dead NPC's unit id.
        /// </summary>
        private void OnNpcDiePveClient(NpcInfo npcInfo)
        {
            if (npcInfo == null)
            {
                return;
            }

            if (IsPureClientScene() || IsPveScene())
            {
                bool is_killed_by_self = npcInfo.KillerId == Instance.PlayerSelfId;
                if (!is_killed_by_self)
                {
                    return;
                }

                UserInfo user_info = Instance.GetLocalUserInfo();

                SceneDropOut sceneDropOutData = m_RunningScene.GetSceneDropOut();
                // Without drop-out data for the scene nothing drops, even if the per-unit amounts
                // are positive.
                if (sceneDropOutData != null)
                {
                    // Gold, HP and MP are checked independently, so one kill can spawn up to three
                    // pickups. An amount of zero or less skips that kind.
                    if (m_RunningScene.GetGoldDrop(npcInfo.GetUnitId()) > 0)
                    {
                        DropEnterWorld(DropOutType.GOLD, sceneDropOutData.m_GoldModel,
                            sceneDropOutData.m_GoldParticle, m_RunningScene.GetGoldDrop(npcInfo.GetUnitId()), npcInfo);
                    }

                    if (m_RunningScene.GetLifeDrop(npcInfo.GetUnitId()) > 0)
                    {
                        DropEnterWorld(DropOutType.HP, sceneDropOutData.m_HpModel,
                            sceneDropOutData.m_HpParticle, m_RunningScene.GetLifeDrop(npcInfo.GetUnitId()), npcInfo);
                    }

                    if (m_RunningScene.GetMagicDrop(npcInfo.GetUnitId()) > 0)
                    {
                        DropEnterWorld(DropOutType.MP, sceneDropOutData.m_MpModel,
                            sceneDropOutData.m_MpParticle, m_RunningScene.GetMagicDrop(npcInfo.GetUnitId()), npcInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Both lists must be non-null, because entries are added to them without a check. The
        /// local user's link id goes into skillIdList. The config id of every skill whose Category
        /// is not 0 goes into skillUnitIdList. With no local user, neither list changes.
        /// </summary>
        private void GetAllOutSkillExceptNormalId(ref List<int> skillIdList, ref List<int> skillUnitIdList)
        {
            UserInfo localUser = GetLocalUserInfo();
            if (localUser != null)
            {
                skillIdList.Add(localUser.GetLinkId());
                List<SkillInfo> skillList = localUser.GetSkillStateInfo().GetAllSkill();
                for (int i = 0; i < skillList.Count; ++i)
                {
                    var skillInfo = skillList[i];
                    if (skillInfo.ConfigData.Category != 0)
                    {
                        skillUnitIdList.Add(skillInfo.ConfigData.GetId());
                    }
                }
            }
        }


        /// <summary>
        /// Passes the dead NPC's id as the link id, so the pickup appears at that NPC's current
        /// position. goldNum carries whatever amount the caller gives, also for HP and MP.
        /// </summary>
        private void DropEnterWorld(DropOutType type, string model, string particle, int goldNum, NpcInfo npcInfo)
        {
            DropOutGoOutLogic(type, npcInfo.GetId(), model, particle, goldNum);
        }
        
        /// <summary>
        /// Spawns a pickup as an NPC built from a fresh unit, with m_Id set to -1, rather than from
        /// the scene's unit table. The drop type selects one of four fixed link ids; any other type
        /// leaves m_LinkId at its default.
        /// </summary>
        internal void DropOutGoOutLogic(DropOutType type, int linkId, string model, string particle, int value)
        {
            Data_Unit unit = new Data_Unit();
            unit.m_Id = -1;
            switch (type)
            {
                case DropOutType.GOLD:
                    unit.m_LinkId = 110001;
                    break;
                case DropOutType.HP:
                    unit.m_LinkId = 110002;
                    break;
                case DropOutType.MP:
                    unit.m_LinkId = 110003;
                    break;
                case DropOutType.MULT_GOLD:
                    unit.m_LinkId = 110004;
                    break;
            }
            unit.m_AiLogic = 1001;
            unit.m_RotAngle = 0.0f;
            UserInfo user_info = Instance.GetLocalUserInfo();
            // The character for linkId supplies the spawn position. Nothing is spawned when there
            // is no local user or when linkId is not positive.
            CharacterInfo strutBase = Instance.GetCharacter(linkId);

            if (user_info != null && linkId > 0)
            {


                NpcInfo dropOut = NpcManager.AddNpc(unit);
                dropOut.GetMovementStateInfo().SetPosition(strutBase.GetMovementStateInfo().GetPosition3D());
                dropOut.GetMovementStateInfo().SetFaceDir(0.0f);
                // The pickup starts still and facing 0, with AI enabled. It takes the local user's
                // camp and the local user as owner.
                dropOut.GetMovementStateInfo().IsMoving = false;
                dropOut.SetAIEnable(true);
                dropOut.SetCampId(user_info.GetCampId());
                dropOut.OwnerId = user_info.GetId();
                // The drop type, model, particle and amount are stored in the NPC's AI data, so
                // the values stay with the pickup NPC itself.
                DropOutInfo data = new DropOutInfo();
                data.DropType = type;
                data.Model = model;
                data.Particle = particle;
                data.Value = value;
                dropOut.GetAiStateInfo().AiDatas.AddData(data);
                dropOut.SetModel(model);
                euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(dropOut.GetId());
            }
        }

        /// <summary>
        /// An NPC counts as born once the current local time reaches BornTime + BornAnimTimeMs.
        /// With BornTime 1000, anim 500 and now 1400, it returns false; at now 1500 it returns
        /// true, because the test is strictly greater. A null NPC gives false.
        /// </summary>
        private bool IsNpcBorned(NpcInfo npcInfo)
        {
            if (npcInfo == null)
            {
                return false;
            }
            long now = TimeUtility.GetLocalMilliseconds();
            long bornAnimTimeMs = npcInfo.BornAnimTimeMs;
            long endTimeMs = npcInfo.BornTime + bornAnimTimeMs;
            if (endTimeMs > now)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// On the first call that finds both a spatial system and a local player with a cell
        /// manager, it builds meshes and sets the built flag. The visible argument is not applied
        /// to that build. Later calls only set visibility on the stored mesh ids. If the
        /// prerequisites are missing, the flag stays false and the build is tried again on the next
        /// call.
        /// </summary>
        private void UpdateCells(bool visible)
        {
            if (!m_IsCellMeshBuilt)
            {
                if (m_SpatialSystem != null && m_PlayerSelf != null)
                {

                    DashFireSpatial.CellManager cellManager = m_SpatialSystem.GetCellManager();
                    if (cellManager != null)
                    {
                        List<float> vertexBuffer = new List<float>();
                        List<int> indexBuffer = new List<int>();
                        int maxRow = cellManager.GetMaxRow();
                        int maxCol = cellManager.GetMaxCol();
                        float cellHalfWidth = cellManager.GetCellWidth() / 2.0f;
                        for (int i = 0; i < maxRow; ++i)
                        {
                            for (int j = 0; j < maxCol; ++j)
                            {
                                Vector3 cellCenter = cellManager.GetCellCenter(i, j);
                                byte cellStatus = cellManager.GetCellStatus(i, j);
                                int blockType = DashFireSpatial.BlockType.GetBlockType(cellStatus);
                                // Only cells whose block type is not 0 get a quad. Each quad is a
                                // square the width of a cell, centred on the cell, lying flat at
                                // height 0.
                                if (blockType != 0)
                                {
                                    // Indices refer to vertices, so the base is the vertex count,
                                    // which is the float count divided by 3. The two triangles are
                                    // 0-2-1 and 1-2-3, matching the corner sketch.
                                    int indexBase = vertexBuffer.Count / 3;
                                    // 0---1
                                    // |   |
                                    // 2---3
                                    vertexBuffer.Add(cellCenter.X - cellHalfWidth);
                                    vertexBuffer.Add(0.0f);
                                    vertexBuffer.Add(cellCenter.Z - cellHalfWidth);
                                    vertexBuffer.Add(cellCenter.X + cellHalfWidth);
                                    vertexBuffer.Add(0.0f);
                                    vertexBuffer.Add(cellCenter.Z - cellHalfWidth);
                                    vertexBuffer.Add(cellCenter.X - cellHalfWidth);
                                    vertexBuffer.Add(0.0f);
                                    vertexBuffer.Add(cellCenter.Z + cellHalfWidth);
                                    vertexBuffer.Add(cellCenter.X + cellHalfWidth);
                                    vertexBuffer.Add(0.0f);
                                    vertexBuffer.Add(cellCenter.Z + cellHalfWidth);
                                    indexBuffer.Add(indexBase + 0);
                                    indexBuffer.Add(indexBase + 2);
                                    indexBuffer.Add(indexBase + 1);
                                    indexBuffer.Add(indexBase + 1);
                                    indexBuffer.Add(indexBase + 2);
                                    indexBuffer.Add(indexBase + 3);
                                    // Flushes into a mesh once a quad starts at vertex 10000. Each
                                    // quad adds 4 vertices, so this happens on the 2501st quad,
                                    // with 10004 vertices and 15006 indices. New buffers are then
                                    // started, which keeps each mesh to about that size.
                                    if (indexBase >= 10000)
                                    {
                                        int meshDataId = UniqueIdGenerator.Instance.NextId();
                                        GfxForLogicThread.CreateGameObjectWithMeshData(meshDataId, vertexBuffer, indexBuffer, GFDef.strcmp(42700), true);
                                        m_CellMeshIds.Add(meshDataId);
                                        vertexBuffer = new List<float>();
                                        indexBuffer = new List<int>();
                                    }
                                }
                            }
                        }
                        // The last partial batch still becomes a mesh. If no cell is blocked, no
                        // mesh is made at all, but the built flag is still set.
                        if (vertexBuffer.Count > 0)
                        {
                            int meshDataId = UniqueIdGenerator.Instance.NextId();
                            GfxForLogicThread.CreateGameObjectWithMeshData(meshDataId, vertexBuffer, indexBuffer, GFDef.strcmp(42700), true);
                            m_CellMeshIds.Add(meshDataId);
                        }

                        m_IsCellMeshBuilt = true;
                    }
                }
            }
            else
            {
                foreach (int cellGameObjectId in m_CellMeshIds)
                {
                    GfxForLogicThread.SetGameObjectVisible(cellGameObjectId, visible);
                }
            }
        }

        /// <summary>
        /// Destroys every stored mesh object and clears the built flag, so the next UpdateCells
        /// builds the meshes again.
        /// </summary>
        private void DeleteCells()
        {
            foreach (int cellGameObjectId in m_CellMeshIds)
            {
                GfxForLogicThread.DestroyGameObject(cellGameObjectId, true);
            }
            m_IsCellMeshBuilt = false;
        }
        /// <summary>
        /// The NPC manager is searched first. If an id exists as both an NPC and a user, the NPC is
        /// returned. Null managers are skipped, and null means the id was not found.
        /// </summary>
        internal CharacterInfo GetCharacter(int id)//:returns:DashFire::CharacterInfo
        {
            CharacterInfo character = null;
            if (m_NpcMgr!=null)
            {
                character = m_NpcMgr.GetNpcInfo(id);
            }
            if (m_UserMgr != null&&character==null)
            {
                character = m_UserMgr.GetUserInfo(id);
            }
            return character;
        }

        /// <summary>
        /// Searches only NPCs; users are not looked up by unit id.
        /// </summary>
        internal CharacterInfo GetCharacterByUnitId(int id)//:returns:DashFire::CharacterInfo
        {
            CharacterInfo character = null;
            if (m_NpcMgr != null)
            {
                character = m_NpcMgr.GetNpcInfoByUnitId(id);
            }
            
            return character;
        }

        internal UserInfo GetLocalUserInfo()//:returns:DashFire::UserInfo;//获得本地用户
        {
            return m_PlayerSelf;
        }

        /// <summary>
        /// userInfo must be non-null, because its id is read at once to keep m_PlayerSelfId in
        /// step.
        /// </summary>
        internal void SetLocalUserInfo(UserInfo userInfo)//:setter localUserInfo(userInfo:DashFire::UserInfo)
        {
            m_PlayerSelf = userInfo;
            m_PlayerSelfId = userInfo.GetId();
        }

        /// <summary>
        /// The character is removed from each registry that holds it. When the id is the local
        /// player, m_PlayerSelf is cleared but m_PlayerSelfId keeps its value.
        /// </summary>
        internal void RemoveCharacter(int characterId)//:void//删除角色(无论是自己还是其它玩家，还是NPC)
        {	
            if (m_NpcMgr.Npcs.Contains(characterId))
            {
                m_NpcMgr.RemoveNpc(characterId);
            }
            if (m_PlayerSelfId == characterId)
            {
                m_PlayerSelf = null;
            }
            UserInfo user;
            // The user's scene context is cleared and its space object taken out of the spatial
            // system before the user is removed, while the user reference is still at hand.
            if (m_UserMgr.Users.TryGetValue(characterId, out user))
            {
                if (m_SpatialSystem != null && user != null)
                {
                    user.SceneContext = null;
                    m_SpatialSystem.RemoveObj(user.SpaceObject);
                }
                m_UserMgr.RemoveUser(characterId);
            }
            
        }

        /// <summary>
        /// Whatever IsReady is, the moving flag is cleared, so the character stops in place. Only
        /// AI enablement follows the flag. An unknown id does nothing.
        /// </summary>
        internal void ChangeCharReadyStateFlag(int controllerID, bool IsReady)//:void//对怪物而言，主要目的是为了表现上的平静，自动攻击AI什么的先不关掉；对主角而言，就是锁定不能动
        {
            CharacterInfo character = Instance.GetCharacter(controllerID);
            if (character != null)
            {
                character.SetAIEnable(IsReady);
                character.GetMovementStateInfo().IsMoving = false;
            }
        }

        /// <summary>
        /// Returns the new NPC id, or 0 when the unit id is not in the running scene or the add
        /// fails. The skill controller is created and initialised before the NPC is registered and
        /// its lifetime set.
        /// </summary>
        internal int CreateNpc(int unitId)//:returns:int
        {
            int npcId = 0;
            Data_Unit unit = m_RunningScene.GetUnitProvider().GetUnit(unitId);
            if (unit != null)
            {
                NpcInfo npcInfo = m_NpcMgr.AddNpc(unit); 
                if (npcInfo != null)
                {
                    npcInfo.SkillController = new NpcSkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);
                    npcInfo.SkillController.Init();
                    euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(npcInfo.GetId());
                    SetNpcLifeTimeMs(npcInfo, unitId);
                    npcId = npcInfo.GetId();
                }
            }
            return npcId;
        }

        /// <summary>
        /// When the unit has no second position, meaning m_Pos2 is the zero point, it spawns at
        /// m_Pos and fScale is ignored. Otherwise it interpolates linearly: m_Pos (0,0,0), m_Pos2
        /// (10,0,20) and fScale 0.25 give (2.5,0,5). Values of fScale outside 0 to 1 extrapolate
        /// past either end.
        /// </summary>
        internal int CreateNpcEx(int unitId, float fScale)//:returns:int;//需要逐渐地创建与移动
        {
            int npcId = 0;
            Data_Unit unit = m_RunningScene.GetUnitProvider().GetUnit(unitId);
            if (unit != null)
            {
                Vector3 cPos;
                if (Geometry.IsSamePoint(unit.m_Pos2, Vector3.Zero))
                {
                    cPos = unit.m_Pos;
                }
                else
                {
                    cPos = unit.m_Pos * (1-fScale) +  unit.m_Pos2 * fScale;
                }

                NpcInfo npcInfo = m_NpcMgr.AddNpc(unit);
                if (npcInfo != null)
                {
                    npcInfo.GetMovementStateInfo().SetPosition(cPos);
                    npcInfo.SkillController = new NpcSkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);
                    npcInfo.SkillController.Init();
                    euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(npcInfo.GetId());
                    SetNpcLifeTimeMs(npcInfo, unitId);
                    npcId = npcInfo.GetId();
                }
            }
            return npcId;
        }

        /// <summary>
        /// Position and facing come straight from the arguments. Unlike CreateNpc(int) and
        /// CreateNpcEx, this one does not call SetNpcLifeTimeMs.
        /// </summary>
        internal int CreateNpcWithPos(int unitId, float x, float y, float z, float fDir)//:returns:int;//直接创建在指定的位置
        {
            int npcId = 0;
            Data_Unit unit = m_RunningScene.GetUnitProvider().GetUnit(unitId);
            if (unit != null)
            {
                NpcInfo npcInfo = m_NpcMgr.AddNpc(unit);
                if (npcInfo != null)
                {
                    npcInfo.GetMovementStateInfo().SetPosition(x, y, z);
                    npcInfo.GetMovementStateInfo().SetFaceDir(fDir);
                    npcInfo.SkillController = new NpcSkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);
                    npcInfo.SkillController.Init();
                    euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(npcInfo.GetId());
                    npcId = npcInfo.GetId();
                }
            }
            return npcId;
        }

        /// <summary>
        /// The caller chooses the NPC id, and the NpcInfo itself is returned, null on failure. Only
        /// the skill controller is set up; registration and the lifetime call are left out.
        /// </summary>
        internal NpcInfo CreateNpc(int npcId, int unitId)//:returns:NpcInfo;//供脚本使用的;
        {
            NpcInfo npcInfo = null;
            Data_Unit unit = m_RunningScene.GetUnitProvider().GetUnit(unitId);
            if (unit != null)
            {
                npcInfo = m_NpcMgr.AddNpc(npcId, unit);
                if (npcInfo != null)
                {
                    npcInfo.SkillController = new NpcSkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);
                    npcInfo.SkillController.Init();
                }
            }
            return npcInfo;
        }

        /// <summary>
        /// Needs no scene unit table: a unit with m_Id -1 is built from the link table id alone, so
        /// this works for link ids with no placed unit in the scene.
        /// </summary>
        internal NpcInfo CreateNpcByLinkTableId(int npcId, int linkTableId)
        {
            Data_Unit unit = new Data_Unit();
            unit.m_Id = -1;
            unit.m_LinkId = linkTableId;

            NpcInfo npcInfo = m_NpcMgr.AddNpc(npcId, unit);

            if (npcInfo != null)
            {
                npcInfo.SkillController = new NpcSkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);
                npcInfo.SkillController.Init();
            }

            return npcInfo;
        }

        /// <summary>
        /// The level is set before the bonuses are read, because every bonus getter takes GetLevel.
        /// Bonuses are added relative to the base stats, then Calc recomputes the actual stats, and
        /// HP and energy are set to the new maxima so the NPC starts full. Reading HpMax before
        /// Calc would give the old value. Each bonus is cast to int, which truncates: 152.7 becomes
        /// 152.
        /// </summary>
        internal int CreateNpcByConfigTableIdAsHardNess(int unitId, int linkTableId, int level)
        {
            int npcId = 0;
            Data_Unit unit = m_RunningScene.GetUnitProvider().GetUnit(unitId);
            if (unit != null)
            {
                NpcInfo npcInfo = m_NpcMgr.AddNpc(unit);
                if (npcInfo != null)
                {
                    npcId = npcInfo.GetId();
                    npcInfo.SetLevel(level);
                    // With a link table id of 0 or less, or with no config for it, the level is
                    // still set but no bonuses are added and HP and energy are not reset here.
                    if (linkTableId > 0)
                    {
                        ExpeditionMonsterAttrConfig attrConfig = ExpeditionMonsterAttrConfigProvider.Instance.GetExpeditionMonsterAttrConfig(linkTableId);
                        if (attrConfig != null && attrConfig.m_AttrData != null)
                        {
                            int addHpMax = (int)attrConfig.m_AttrData.GetAddHpMax(0, npcInfo.GetLevel());
                            int addMpMax = (int)attrConfig.m_AttrData.GetAddEpMax(0, npcInfo.GetLevel());
                            int addDamageValue = (int)attrConfig.m_AttrData.GetAddAd(0, npcInfo.GetLevel());
                            int addPdefValue = (int)attrConfig.m_AttrData.GetAddADp(0, npcInfo.GetLevel());
                            int addMdefValue = (int)attrConfig.m_AttrData.GetAddMDp(0, npcInfo.GetLevel());
                            int addHpRecover = (int)attrConfig.m_AttrData.GetAddHpRecover(0, npcInfo.GetLevel());
                            int addMpRecover = (int)attrConfig.m_AttrData.GetAddEpRecover(0, npcInfo.GetLevel());
                            npcInfo.GetBaseProperty().SetHpMax(Operate_Type.OT_Relative, addHpMax);
                            npcInfo.GetBaseProperty().SetEnergyMax(Operate_Type.OT_Relative, addMpMax);
                            npcInfo.GetBaseProperty().SetAttackBase(Operate_Type.OT_Relative, addDamageValue);
                            npcInfo.GetBaseProperty().SetADefenceBase(Operate_Type.OT_Relative, addPdefValue);
                            npcInfo.GetBaseProperty().SetMDefenceBase(Operate_Type.OT_Relative, addMdefValue);
                            npcInfo.GetBaseProperty().SetHpRecover(Operate_Type.OT_Relative, addHpRecover);
                            npcInfo.GetBaseProperty().SetEnergyRecover(Operate_Type.OT_Relative, addMpRecover);
                            NpcAttrCalculator.Calc(npcInfo);
                            int hpMax = npcInfo.GetActualProperty().HpMax;
                            int epMax = npcInfo.GetActualProperty().EnergyMax;
                            npcInfo.SetHp(Operate_Type.OT_Absolute, hpMax);
                            npcInfo.SetEnergy(Operate_Type.OT_Absolute, epMax); 
                        }
                    }
                    npcInfo.SkillController = new NpcSkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);
                    npcInfo.SkillController.Init();
                    euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(npcInfo.GetId());
                    SetNpcLifeTimeMs(npcInfo, unitId);
                }
            }
            return npcId;
        }

        /// <summary>
        /// Same stat scaling as CreateNpcByConfigTableIdAsHardNess. Position and facing are set
        /// after the skill controller is initialised and before the NPC is registered.
        /// </summary>
        internal int CreateNpcByConfigTableIdWithPosAsHardNess(int unitId, int linkTableId, int level, Vector3 pos, float fDir)
        {
            int npcId = 0;
            Data_Unit unit = m_RunningScene.GetUnitProvider().GetUnit(unitId);
            if (unit != null)
            {
                NpcInfo npcInfo = m_NpcMgr.AddNpc(unit);
                if (npcInfo != null)
                {
                    npcId = npcInfo.GetId();
                    npcInfo.SetLevel(level);
                    if (linkTableId > 0)
                    {
                        ExpeditionMonsterAttrConfig attrConfig = ExpeditionMonsterAttrConfigProvider.Instance.GetExpeditionMonsterAttrConfig(linkTableId);
                        if (attrConfig != null && attrConfig.m_AttrData != null)
                        {
                            int addHpMax = (int)attrConfig.m_AttrData.GetAddHpMax(0, npcInfo.GetLevel());
                            int addMpMax = (int)attrConfig.m_AttrData.GetAddEpMax(0, npcInfo.GetLevel());
                            int addDamageValue = (int)attrConfig.m_AttrData.GetAddAd(0, npcInfo.GetLevel());
                            int addPdefValue = (int)attrConfig.m_AttrData.GetAddADp(0, npcInfo.GetLevel());
                            int addMdefValue = (int)attrConfig.m_AttrData.GetAddMDp(0, npcInfo.GetLevel());
                            int addHpRecover = (int)attrConfig.m_AttrData.GetAddHpRecover(0, npcInfo.GetLevel());
                            int addMpRecover = (int)attrConfig.m_AttrData.GetAddEpRecover(0, npcInfo.GetLevel());
                            npcInfo.GetBaseProperty().SetHpMax(Operate_Type.OT_Relative, addHpMax);
                            npcInfo.GetBaseProperty().SetEnergyMax(Operate_Type.OT_Relative, addMpMax);
                            npcInfo.GetBaseProperty().SetAttackBase(Operate_Type.OT_Relative, addDamageValue);
                            npcInfo.GetBaseProperty().SetADefenceBase(Operate_Type.OT_Relative, addPdefValue);
                            npcInfo.GetBaseProperty().SetMDefenceBase(Operate_Type.OT_Relative, addMdefValue);
                            npcInfo.GetBaseProperty().SetHpRecover(Operate_Type.OT_Relative, addHpRecover);
                            npcInfo.GetBaseProperty().SetEnergyRecover(Operate_Type.OT_Relative, addMpRecover);
                            NpcAttrCalculator.Calc(npcInfo);
                            int hpMax = npcInfo.GetActualProperty().HpMax;
                            int epMax = npcInfo.GetActualProperty().EnergyMax;
                            npcInfo.SetHp(Operate_Type.OT_Absolute, hpMax);
                            npcInfo.SetEnergy(Operate_Type.OT_Absolute, epMax);
                        }
                    }
                    npcInfo.SkillController = new NpcSkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);
                    npcInfo.SkillController.Init();
                    npcInfo.GetMovementStateInfo().SetPosition(pos);
                    npcInfo.GetMovementStateInfo().SetFaceDir(fDir);
                    euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(npcInfo.GetId());
                    SetNpcLifeTimeMs(npcInfo, unitId);
                }
            }
            return npcId;
        }

        /// <summary>
        /// Same as the positioned variant but without a facing argument, so the NPC keeps whatever
        /// facing AddNpc gave it.
        /// </summary>
        internal int CreateNpcWithPosAsHardNess(int unitId, int linkTableId, int level, Vector3 pos)
        {
            int npcId = 0;
            Data_Unit unit = m_RunningScene.GetUnitProvider().GetUnit(unitId);
            if (unit != null)
            {
                NpcInfo npcInfo = m_NpcMgr.AddNpc(unit);
                if (npcInfo != null)
                {
                    npcId = npcInfo.GetId();
                    npcInfo.SetLevel(level);
                    if (linkTableId > 0)
                    {
                        ExpeditionMonsterAttrConfig attrConfig = ExpeditionMonsterAttrConfigProvider.Instance.GetExpeditionMonsterAttrConfig(linkTableId);
                        if (attrConfig != null && attrConfig.m_AttrData != null)
                        {
                            int addHpMax = (int)attrConfig.m_AttrData.GetAddHpMax(0, npcInfo.GetLevel());
                            int addMpMax = (int)attrConfig.m_AttrData.GetAddEpMax(0, npcInfo.GetLevel());
                            int addDamageValue = (int)attrConfig.m_AttrData.GetAddAd(0, npcInfo.GetLevel());
                            int addPdefValue = (int)attrConfig.m_AttrData.GetAddADp(0, npcInfo.GetLevel());
                            int addMdefValue = (int)attrConfig.m_AttrData.GetAddMDp(0, npcInfo.GetLevel());
                            int addHpRecover = (int)attrConfig.m_AttrData.GetAddHpRecover(0, npcInfo.GetLevel());
                            int addMpRecover = (int)attrConfig.m_AttrData.GetAddEpRecover(0, npcInfo.GetLevel());
                            npcInfo.GetBaseProperty().SetHpMax(Operate_Type.OT_Relative, addHpMax);
                            npcInfo.GetBaseProperty().SetEnergyMax(Operate_Type.OT_Relative, addMpMax);
                            npcInfo.GetBaseProperty().SetAttackBase(Operate_Type.OT_Relative, addDamageValue);
                            npcInfo.GetBaseProperty().SetADefenceBase(Operate_Type.OT_Relative, addPdefValue);
                            npcInfo.GetBaseProperty().SetMDefenceBase(Operate_Type.OT_Relative, addMdefValue);
                            npcInfo.GetBaseProperty().SetHpRecover(Operate_Type.OT_Relative, addHpRecover);
                            npcInfo.GetBaseProperty().SetEnergyRecover(Operate_Type.OT_Relative, addMpRecover);
                            NpcAttrCalculator.Calc(npcInfo);
                            int hpMax = npcInfo.GetActualProperty().HpMax;
                            int epMax = npcInfo.GetActualProperty().EnergyMax;
                            npcInfo.SetHp(Operate_Type.OT_Absolute, hpMax);
                            npcInfo.SetEnergy(Operate_Type.OT_Absolute, epMax);
                        }
                    }
                    npcInfo.SkillController = new NpcSkillController(npcInfo, GfxModule.Skill.GfxSkillSystem.Instance);
                    npcInfo.SkillController.Init();
                    npcInfo.GetMovementStateInfo().SetPosition(pos);
                    euKpujm7LLUTWX3RUU8.LVvWiBmBeFVbSTS7eUs.wyYZ1Uc0li().q3UZs4rO9l(npcInfo.GetId());
                    SetNpcLifeTimeMs(npcInfo, unitId);
                }
            }
            return npcId;
        }

        /// <summary>
        /// The unit data in the tree carries no lifetime, so a created NPC keeps LifeEndTime 0: no
        /// fixed lifetime (see _Tick).
        /// </summary>
        private void SetNpcLifeTimeMs(NpcInfo npcInfo, int unitId)
        {
        }

        /// <summary>
        /// Cleanup after the last boss of a scene died; what it cleared is not in the tree, so it
        /// does nothing.
        /// </summary>
        private void ClearHookerFirePoint()
        {
        }
    }

}
