/*
 * Decodes the server's reply to the album request into an array of per-album records. doDecode
 * reads a ushort count and then builds one PerformAlbumInfo per entry. Each record reads its
 * fields from the same buffer in sequence, so the read order must match the server's layout
 * exactly. CreateMsg is the factory that gives an empty instance for doDecode to fill.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class PerformAlbumInfo
    {
        public Int16 m_nAlbumID;
        public int m_nTotalScore;
        public byte m_nPassedCount;
        public byte m_nSCount;
        public byte m_nACCount;
        public List<byte> m_gotReward;
        public byte m_nAPCount;

        public PerformAlbumInfo(NetReadBuffer buffer)
        {
            DoDecode(buffer);
        }

        void DoDecode(NetReadBuffer buffer)
        {
            m_nAlbumID = buffer.GetShort();
            m_nTotalScore = buffer.GetInt();
            m_nPassedCount = buffer.GetByte();
            m_nSCount = buffer.GetByte();
            m_nACCount = buffer.GetByte();
            // The reward list carries its own ushort count, so each record's length varies, and
            // the AP count byte comes after that list.
            ushort rCount = buffer.GetUShort();
            m_gotReward = new List<byte>();
            for (int i = 0; i < rCount; ++i )
            {
                m_gotReward.Add(buffer.GetByte());
            }
            m_nAPCount = buffer.GetByte();
        }
    }

    // S2C专辑信息
    public class GameMsg_S2C_Perform_GetAlbumInfoRes : GameMsgBase
    {
        public PerformAlbumInfo[] m_listInfos;

        #region Constructed

        public GameMsg_S2C_Perform_GetAlbumInfoRes()
            : base(GameMsgType.MSG_S2C_Perform_GetAlbumInfoRes)
        {

        }
        #endregion

        #region Real Process Msg
        public override bool doDecode(NetReadBuffer DataIn)
        {
            ushort count = DataIn.GetUShort();
            // A count of zero yields an empty array rather than null.
            m_listInfos = new PerformAlbumInfo[count];
            for (int i = 0; i < count; ++i)
            {
                m_listInfos[i] = new PerformAlbumInfo(DataIn);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Perform_GetAlbumInfoRes();
        }

        #endregion Real Process Msg
    }
}
