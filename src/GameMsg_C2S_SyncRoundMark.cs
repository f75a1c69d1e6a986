/*
 * Sends the client's score for one dance round and receives scores broadcast per role. Besides the
 * raw fields, the request builds a text string from the m_strMD5Code seed and every field value.
 * It then writes the string returned by ALROVIA.GetByteMd5String for that text's ASCII bytes as
 * the final field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_SyncRoundMark : GameMsgBase
    {
        public UInt16 m_nRound = 0;
        public byte m_nKeyRank = 0;
        public Int32 m_nMark = 0;
        public bool m_bAllBurst = false;
        public List<RankMark> m_lstRoundRank = new List<RankMark>();
        public string m_strMD5Code = string.Empty;

        public GameMsg_C2S_SyncRoundMark() : base(GameMsgType.MSG_C2S_SyncRoundMark)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nRound);
            DataOut.PutByte(m_nKeyRank);
            DataOut.PutInt(m_nMark);
            DataOut.PutBool(m_bAllBurst);

            // The text follows the same order as the written fields; changing order or formatting
            // changes the final string. For seed abc, round 3, key rank 2, mark 1500 and all-burst
            // true, the text begins abc3215001.
            StringBuilder sb = new StringBuilder();
            sb.Append(m_strMD5Code);
            sb.Append(m_nRound);
            sb.Append(m_nKeyRank);
            sb.Append(m_nMark);


            // Bools become 1 or 0 because StringBuilder.Append(bool) would write True or False
            // instead.
            int burst = 0;
            if (m_bAllBurst == true)
                burst = 1;

            sb.Append(burst);

            DataOut.PutUShort((UInt16)m_lstRoundRank.Count);
            for (int i = 0; i < m_lstRoundRank.Count; i++)
            {
                m_lstRoundRank[i].doEncode(DataOut);

                // Each rank adds node type, rank, star item ID, burst as 1 or 0, show time as 1 or
                // 0, node level and skill ID, appended right after it is encoded.
                sb.Append(m_lstRoundRank[i].m_nNodeType);
                sb.Append(m_lstRoundRank[i].m_nRank);
                sb.Append(m_lstRoundRank[i].m_nStarItemID);


                int tburst = 0;
                if (m_lstRoundRank[i].m_bBurst == true)
                    tburst = 1;

                sb.Append(tburst);

                sb.Append(m_lstRoundRank[i].isShowTime ? 1 : 0);
                sb.Append(m_lstRoundRank[i].nodeLevel);
                sb.Append(m_lstRoundRank[i].skillID);

            }

            // Encoding.ASCII turns any non-ASCII character, for example in the seed, into a
            // question mark before ALROVIA.GetByteMd5String receives the bytes.
            string Md5 = ALROVIA.GetByteMd5String(Encoding.ASCII.GetBytes(sb.ToString()));
            DataOut.PutString(Md5);

            return true;
        }
    }

    public class GameMsg_S2C_SyncRoundMark : GameMsgBase
    {
        public uint m_nRoleID = 0;
        public UInt16 m_nRound = 0;
        public byte m_nKeyRank = 0;
        public Int32 m_nMark = 0;
        public Int32 m_nCurCombo = 0;

        public GameMsg_S2C_SyncRoundMark() : base(GameMsgType.MSG_S2C_SyncRoundMark)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Read order: role ID, round, key rank, mark, then the current combo, which the
            // request does not send.
            m_nRoleID = DataIn.GetUInt();
            m_nRound = DataIn.GetUShort();
            m_nKeyRank = DataIn.GetByte();
            m_nMark = DataIn.GetInt();
            m_nCurCombo = DataIn.GetInt();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_SyncRoundMark();
        }
    }

}
