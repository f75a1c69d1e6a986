/*
 * Routes ranking replies to callbacks. RegMsgConstruct registers factories for the two ranking
 * reply types with the client's message map, so they can be built before decoding.
 * ContainsMsgProcesser claims every message type whose system bits equal the ranking category.
 * DispatchMsg matches a decoded message by type, casts it, and passes it to the callback if one is
 * assigned.
 */
using System;
using static UnityGMClient.CClientCore;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class RankMsgProgresser : IMsgProcesser
    {
        public MsgCallbackGetRankHallHandle getRankHallHandle;
        public MsgCallbackGetRankDatasHandle getRankDatasHandle;

        public void RegMsgConstruct()
        {
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Rank_GetHallResult, GameMsg_S2C_GetRankHallResult.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Rank_GetDatasResult, GameMsg_S2C_GetRankDatasResult.CreateMsg);
        }

        /// <summary>
        /// Masks the ushort type with MSG_SYSTEM_MASK and compares the result with
        /// MSG_TYPE_RANKING. This claims every ranking-category type, including any that
        /// DispatchMsg does not handle.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            ushort type = (ushort)msgType;
            if ((type & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_RANKING)
                return true;
            return false;
        }


        /// <summary>
        /// A claimed type other than the two replies falls to the warning branch. A reply whose
        /// callback is null is dropped without any log.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            if (GameMsgType.MSG_S2C_Rank_GetHallResult == msg.Type)
            {
                GameMsg_S2C_GetRankHallResult hallMsg = msg as GameMsg_S2C_GetRankHallResult;
                if (null != getRankHallHandle)
                    getRankHallHandle(hallMsg);
            }
            else if (GameMsgType.MSG_S2C_Rank_GetDatasResult == msg.Type)
            {
                GameMsg_S2C_GetRankDatasResult datasMsg = msg as GameMsg_S2C_GetRankDatasResult;
                if (null != getRankDatasHandle)
                    getRankDatasHandle(datasMsg);
            }
            else
                CSingleton<CTrace>.Singleton.warn("TaskMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
