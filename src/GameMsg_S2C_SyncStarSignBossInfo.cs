/*
 * Decodes a server push of ranking entries followed by a one-byte reward rate.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 同步当前排名信息
    /// </summary>
    public class GameMsg_S2C_SyncStarSignBossInfo : GameMsgBase
    {
        // 注意每次切换Boss后，需要接受的排名数据
        public List<S2CRankMark> listRankMark = new List<S2CRankMark>();

        public byte m_nRewardRate; // 当前奖励比率

        public GameMsg_S2C_SyncStarSignBossInfo() : base(GameMsgType.MSG_S2C_SyncStarSignBossInfo)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The count prefix comes first and the reward rate byte sits after all entries, so it
            // can only be read once every S2CRankMark has consumed its bytes. Entries append to
            // the list made with the object.
            ushort nCount = DataIn.GetUShort();
            S2CRankMark data = null;
            for (int i = 0; i < nCount; ++i)
            {
                data = new S2CRankMark();
                data.doDecode(DataIn);
                listRankMark.Add(data);
            }
            m_nRewardRate = DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg() { return new GameMsg_S2C_SyncStarSignBossInfo(); }

    }
}
