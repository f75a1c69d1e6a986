/*
 * Decodes the paged room list reply: two ushort page numbers, then a ushort entry count, then that
 * many RoomBriefInfo records read back to back. Each record reads its own fields from the same
 * buffer, so every record must consume exactly its own bytes for the one after it to start in the
 * right place.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 房间列表, the answer to GameMsg_C2S_GetRoomList: the page sent, the page count, then a
    /// ushort count of RoomBriefInfo entries.
    /// </summary>
    public class GameMsg_S2C_GetRoomListRes : GameMsgBase
    {
        public ushort m_nCurPage = 0;
        public ushort m_nPageCount = 0;
        public List<RoomBriefInfo> m_listRoom = new List<RoomBriefInfo>();

        public GameMsg_S2C_GetRoomListRes()
            : base(GameMsgType.MSG_S2C_GetRoomListRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nCurPage = DataIn.GetUShort();
            m_nPageCount = DataIn.GetUShort();
            // Because the count is a ushort, a page holds at most 65535 rooms, and a count of 0
            // leaves the list empty. A count larger than the number of records actually sent makes
            // a RoomBriefInfo read throw, which decodeMessage catches, leaving the entries decoded
            // so far in the list.
            ushort nCount = DataIn.GetUShort();
            for (int i = 0; i < nCount; ++i)
            {
                RoomBriefInfo info = new RoomBriefInfo();
                info.doDecode(DataIn);
                // Entries are appended and the list is never cleared, so the decode relies on a
                // fresh instance such as the one CreateMsg returns.
                m_listRoom.Add(info);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetRoomListRes();
        }
    }
}
