/*
 * Defines the ranking request and reply messages. The two client-to-server requests write their
 * fields into a NetWriteBuffer. The two server-to-client replies read a ushort-counted list of
 * CRankRowInfo rows from a NetReadBuffer. Each reply has a static CreateMsg factory, so a message
 * map can build an empty instance by type and then decode into it. The order of each write and
 * read is the wire layout and must match the other side exactly.
 */
using System.Collections.Generic;
using UnityGMClient;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using static UnityGMClient.CClientCore;

namespace UnityGMClient
{
    #region 排行数据获取

    ///////////////////////////////////////////
    /// GameMsg_C2S_GetRankHall
    /// <summary>
    /// 获取排行大厅数据
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_GetRankHall : GameMsgBase
    {
        public GameMsg_C2S_GetRankHall()
            : base(GameMsgType.MSG_C2S_Rank_GetHall)
        {
        }

        /// <summary>
        /// The hall request has no body, so nothing is written and the message is sent as its type
        /// alone.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_GetRankHallResult
    /// <summary>
    /// 获取排行大厅数据返回
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_GetRankHallResult : GameMsgBase
    {
        /**
         * @brief 排行列表数据
         **/
        public List<CRankRowInfo> m_listRowInfo = new List<CRankRowInfo>();

        public GameMsg_S2C_GetRankHallResult()
            : base(GameMsgType.MSG_S2C_Rank_GetHallResult)
        {
        }

        /// <summary>
        /// Reads a ushort row count, then that many CRankRowInfo records back to back, each
        /// decoding itself from the same buffer. Rows are appended to whatever m_listRowInfo
        /// already holds. If the buffer or the list is null, the method returns false and reads
        /// nothing.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null!=DataIn && null!=m_listRowInfo)
            {
                // Because the count is a ushort, the reply carries 0 to 65535 rows. A count of 0
                // leaves the list empty and still returns true.
                ushort nSize = DataIn.GetUShort();
                for (int i = 0; i < nSize; ++i)
                {
                    CRankRowInfo info = new CRankRowInfo();
                    info.doDecode(DataIn);
                    m_listRowInfo.Add(info);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Factory handed to the message map, so each incoming reply of this type starts from a
        /// fresh, empty row list.
        /// </summary>
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetRankHallResult();
        }
    }

    ///////////////////////////////////////////
    /// GameMsg_C2S_GetRankDatas
    /// <summary>
    /// 获取某个排行榜数据
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_C2S_GetRankDatas : GameMsgBase
    {
        /**
         * @brief 排行榜类型
         **/
        public byte m_nType;
        /**
         * @brief 排行数据获取数量
         **/
        public byte m_nCount;
        /**
         * @brief 排行数据分页
         **/
        public ushort m_nPage;

        public GameMsg_C2S_GetRankDatas()
            : base(GameMsgType.MSG_C2S_Rank_GetDatas)
        {
        }

        /// <summary>
        /// The body is 4 bytes: the board type and the row count as one byte each, then the page as
        /// a ushort. A count above 255 cannot be expressed.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            if (null != DataOut)
            {
                DataOut.PutByte(m_nType);
                DataOut.PutByte(m_nCount);
                DataOut.PutUShort(m_nPage);
            }
            return true;
        }
    }
    ///////////////////////////////////////////
    /// GameMsg_S2C_GetRankDatasResult
    /// <summary>
    /// 获取某个排行榜数据返回
    /// </summary>
    ///////////////////////////////////////////
    public class GameMsg_S2C_GetRankDatasResult : GameMsgBase
    {
        /**
         * @brief 自己的名次
         **/
        public ushort myRank;
        /**
         * @brief 本次排行数据分页
         **/
        public ushort m_nPage;
        /**
         * @brief 排行榜总数据量
         **/
        public ushort m_nTotalCount;
        /**
         * @brief 排行列表数据
         **/
        public List<CRankRowInfo> m_listRowInfo = new List<CRankRowInfo>();

        public GameMsg_S2C_GetRankDatasResult()
            : base(GameMsgType.MSG_S2C_Rank_GetDatasResult)
        {
        }

        /// <summary>
        /// Three ushort header fields (own rank, page, total count) come before the row count and
        /// the rows. Reading them in any other order would shift every row that follows.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null != DataIn)
            {
                myRank = DataIn.GetUShort();
                m_nPage = DataIn.GetUShort();
                m_nTotalCount = DataIn.GetUShort();

                // Same framing as the hall reply: a ushort count, then that many CRankRowInfo
                // records appended to m_listRowInfo.
                ushort nSize = DataIn.GetUShort();
                for (int i = 0; i < nSize; ++i)
                {
                    CRankRowInfo info = new CRankRowInfo();
                    info.doDecode(DataIn);
                    m_listRowInfo.Add(info);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the message map a new instance with an empty row list and zeroed header fields.
        /// </summary>
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetRankDatasResult();
        }
    }
    #endregion

}
