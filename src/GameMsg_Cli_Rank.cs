/*
 * Decodes leaderboard rows. Each CRankRowInfo reads its type, rank and record value, then a
 * ushort-counted list of CRankPlayerInfo entries. Each entry holds base player data, a model byte
 * and a ushort-counted list of equipment IDs. Rows hand off to player entries, which hand off to
 * BasePlayerInfo, so this nesting fixes the read order.
 */
using System.Collections.Generic;
using UnityGMClient;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class CRankPlayerInfo
    {
        public BasePlayerInfo m_Info = new BasePlayerInfo();
        public byte m_ModelID;
        public List<uint> m_ListEquip = new List<uint>();

        public void doDecode(NetReadBuffer DataIn)
        {
            // With a null buffer nothing is read, and every field keeps its default.
            if (null != DataIn)
            {
                m_Info.doDecode(DataIn);
                m_ModelID = DataIn.GetByte();
                // The count is read once when the loop starts, and each ID is appended to the
                // existing list.
                for (int i = 0, nCount = DataIn.GetUShort(); i < nCount; i++)
                {
                    m_ListEquip.Add(DataIn.GetUInt());
                }
            }
        }
    }

    public class CRankRowInfo
    {
        public byte m_nType;//可以多榜，扩展用
        public ushort m_nRank;
        public uint m_nValue;// 纪录值
        public List<CRankPlayerInfo> m_listPlayersInfo = new List<CRankPlayerInfo>();
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nType = DataIn.GetByte();
            m_nRank = DataIn.GetUShort();
            m_nValue = DataIn.GetUInt();
            // A count of 0 leaves the row with no players.
            for (int i = 0, nCount = DataIn.GetUShort(); i < nCount; i++)
            {
                CRankPlayerInfo info = new CRankPlayerInfo();
                info.doDecode(DataIn);
                m_listPlayersInfo.Add(info);
            }
        }
    };
}
