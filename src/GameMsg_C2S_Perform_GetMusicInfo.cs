/*
 * Builds a client-to-server request for one album; doEncode writes only the album ID as a single
 * short.
 */
using System;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    // 虚拟偶像请求专辑所属乐曲成绩
    // C2S_Perform_GetMusic
    // 根据专辑ID获取该专辑所属乐曲列表
    public class GameMsg_C2S_Perform_GetMusicInfo : GameMsgBase
    {
        private Int16 m_nAlbumID;
        #region Constructed
        public GameMsg_C2S_Perform_GetMusicInfo(Int16 albumID)
            : base(GameMsgType.MSG_C2S_Perform_GetMusicInfo)
        {
            m_nAlbumID = albumID;
        }
        #endregion

        #region Real Process Msg
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The whole payload is this one short, with no count prefix, unlike the list-based
            // album request.
            DataOut.PutShort(m_nAlbumID);
            return true;
        }
        #endregion Real Process Msg
    }
}
