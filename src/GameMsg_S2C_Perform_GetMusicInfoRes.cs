/*
 * Decodes the server's reply listing per-song results as a ushort count followed by that many
 * fixed-layout PerformMusicInfo records, read in sequence from one buffer. CreateMsg is the
 * factory that gives an empty instance for doDecode to fill.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class PerformMusicInfo
    {
        public byte m_nOrderID;
        public bool m_bAllCombo;
        public int m_nMaxScore;
        public bool m_bAllPerfect;
        public byte m_nGrade;

        public PerformMusicInfo(NetReadBuffer buffer)
        {
            DoDecode(buffer);
        }

        /// <summary>
        /// Fields are read strictly in wire order, and reordering these calls would misalign this
        /// record and every later record in the same buffer.
        /// </summary>
        void DoDecode(NetReadBuffer buffer)
        {
            m_nOrderID= buffer.GetByte();
            m_bAllCombo = buffer.GetBool();
            m_nMaxScore = buffer.GetInt();
            m_bAllPerfect = buffer.GetBool();
            m_nGrade = buffer.GetByte();
        }
    }

    // S2C乐曲成绩
    public class GameMsg_S2C_Perform_GetMusicInfoRes : GameMsgBase
    {
        public PerformMusicInfo[] m_listInfos;

        #region Constructed

        public GameMsg_S2C_Perform_GetMusicInfoRes()
            : base(GameMsgType.MSG_S2C_Perform_GetMusicInfoRes)
        {

        }
        #endregion

        #region Real Process Msg
        public override bool doDecode(NetReadBuffer DataIn)
        {
            ushort count = DataIn.GetUShort();
            // A count of zero gives an empty array, not null.
            m_listInfos = new PerformMusicInfo[count];
            for (int i = 0; i < count; ++i)
            {
                m_listInfos[i] = new PerformMusicInfo(DataIn);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Perform_GetMusicInfoRes();
        }

        #endregion Real Process Msg
    }
}
