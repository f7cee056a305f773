// Stand-in for the game's lobby server: a role's own settings (newbie guide steps done, fashion parts hidden).
using System.Collections.Generic;
using MitaTec;
using SyleDor;

namespace LobbyServer
{
    public sealed partial class Server
    {
        private sealed partial class Role
        {
            // newbie guide step n is bit n % 64 of word n / 64
            public readonly List<long> NewbieActionFlag = new List<long>();
            public readonly Dictionary<int, bool> HiddenFashionParts = new Dictionary<int, bool>();
        }

        private void ServeRole()
        {
            Serve(JsonMessageID.SetNewbieActionFlag, SetNewbieActionFlag);
            Serve(JsonMessageID.SetFashionShow, SetFashionShow);
        }

        private IEnumerable<string> SetNewbieActionFlag(Session session, Role role, Frame frame)
        {
            Msg_CL_SetNewbieActionFlag msg = frame.Read<Msg_CL_SetNewbieActionFlag>();
            if (msg == null || msg.m_Bit < 0)
                yield break;
            while (role.NewbieActionFlag.Count <= msg.m_Bit / 64)
                role.NewbieActionFlag.Add(0L);
            long bit = 1L << (msg.m_Bit % 64);
            role.NewbieActionFlag[msg.m_Bit / 64] = msg.m_Num != 0 ? role.NewbieActionFlag[msg.m_Bit / 64] | bit : role.NewbieActionFlag[msg.m_Bit / 64] & ~bit;
            var result = new Msg_LC_SyncNewbieActionFlag();
            result.m_NewbieActionFlag.AddRange(role.NewbieActionFlag);
            yield return Send(JsonMessageID.SyncNewbieActionFlag, Obj(), result);
        }

        private IEnumerable<string> SetFashionShow(Session session, Role role, Frame frame)
        {
            Msg_CL_SetFashionShow msg = frame.Read<Msg_CL_SetFashionShow>() ?? new Msg_CL_SetFashionShow();
            role.HiddenFashionParts[msg.m_FashionPartType] = msg.m_IsHide;
            yield return Send(JsonMessageID.SetFashionShowResult, Obj(), new Msg_LC_SetFashionShowResult { m_Result = (int)GeneralOperationResult.GOR_Succeeded, m_FashionPartType = msg.m_FashionPartType, m_IsHide = msg.m_IsHide });
        }
    }
}
