/*
 * Keeps the player's music-box favourites in step with the server. The server pushes a list of
 * music IDs, the client asks to collect or uncollect one ID, and the server answers with a uint
 * code. The sync message clears its list before reading, so each decode replaces rather than
 * merges the collection.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    #region 音乐盒
    /// <summary>
    /// 玩家音乐盒收藏同步
    /// </summary>
    public class GameMsg_S2C_CollectMusic_Sync : GameMsgBase
    {
        public List<uint> m_CollectList = new List<uint>();

        public GameMsg_S2C_CollectMusic_Sync() : base(GameMsgType.MSG_S2C_CollectMusic_Sync) { }

        public static GameMsgBase CreateMsg() { return new GameMsg_S2C_CollectMusic_Sync(); }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_CollectList.Clear();
            // The ushort count is read once in the loop initializer, then that many uint IDs
            // follow; a count of 0 leaves the list empty.
            for (int i = 0, max = DataIn.GetUShort(); i < max; ++i)
                m_CollectList.Add(DataIn.GetUInt());

            return true;
        }
    }

    /// <summary>
    /// 玩家修改收藏音乐
    /// </summary>
    public class GameMsg_C2S_CollectMusic_Modify : GameMsgBase
    {
        public uint m_nMusicId;
        public bool m_bCollect;

        /// <summary>
        /// Unlike the other client messages, the ID and flag are supplied through the constructor,
        /// then written uint first and bool second.
        /// </summary>
        public GameMsg_C2S_CollectMusic_Modify(uint m_nMusicId, bool m_bCollect) : base(GameMsgType.MSG_C2C_CollectMusic_Modify)
        {
            this.m_nMusicId = m_nMusicId;
            this.m_bCollect = m_bCollect;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nMusicId);
            DataOut.PutBool(m_bCollect);
            return true;
        }
    }

    /// <summary>
    /// 玩家修改收藏音乐的结果
    /// </summary>
    public class GameMsg_S2C_CollectMusic_ModifyRes : GameMsgBase
    {
        public uint m_nMsgCode;

        public GameMsg_S2C_CollectMusic_ModifyRes() : base(GameMsgType.MSG_C2C_CollectMusic_ModifyRes) { }

        public static GameMsgBase CreateMsg() { return new GameMsg_S2C_CollectMusic_ModifyRes(); }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }
    #endregion
}
