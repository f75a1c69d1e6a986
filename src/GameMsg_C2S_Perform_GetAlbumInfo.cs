/*
 * Builds a client-to-server request for a list of album IDs; doEncode writes a ushort count and
 * then each ID as a short, in array order.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    // C2S专辑信息
    // C2S_Perform_GetAlbum
    // 根据专辑ID获取专辑信息
    public class GameMsg_C2S_Perform_GetAlbumInfo : GameMsgBase
    {
        private short[] m_listID;
        #region Constructed
        public GameMsg_C2S_Perform_GetAlbumInfo(short[] listID)
            : base(GameMsgType.MSG_C2S_Perform_GetAlbumInfo)
        {
            m_listID = listID;
        }
        #endregion

        #region Real Process Msg
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The length is cast to ushort, so the count field can hold array lengths up to 65535.
            DataOut.PutUShort((ushort)m_listID.Length);
            for (int i = 0; i < m_listID.Length; ++i )
                DataOut.PutShort(m_listID[i]);
            return true;
        }
        #endregion Real Process Msg
    }
}
