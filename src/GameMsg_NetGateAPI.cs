/*
 * Defines the request for game server line information and its reply. The request encodes nothing
 * beyond its type. The reply decodes the current line, then a 16-bit count of CGameServerInfo
 * records, each built directly from the buffer by its constructor.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;


namespace UnityGMClient
{                  
    public class GameMsg_Account_C2S_GetGameServersInfo : GameMsgBase
    {
        public GameMsg_Account_C2S_GetGameServersInfo()
            : base(GameMsgType.MSG_Account_C2S_GetGameServersInfo)
        {
        }
    }

    public class CGameServerInfo
    {
        public int m_nLine;
        public int m_nOnlinePlayersNum;
        public int m_nLimitNum;
        /// <summary>
        /// Reads three 32-bit ints in order (line, online count, limit) and consumes exactly these
        /// from the shared buffer, ready for the next record.
        /// </summary>
        public CGameServerInfo(NetReadBuffer dataIn)
        {
            m_nLine = dataIn.GetInt();
            m_nOnlinePlayersNum = dataIn.GetInt();
            m_nLimitNum = dataIn.GetInt();
        }
    }

    public class GameMsg_Account_S2C_GetGameServersInfoRes : GameMsgBase
    {
        public int m_currentLine;
        public CGameServerInfo[] m_listGameServersInfo;

        public static GameMsg_Account_S2C_GetGameServersInfoRes CreateMsg()
        { return new GameMsg_Account_S2C_GetGameServersInfoRes(); }
        public GameMsg_Account_S2C_GetGameServersInfoRes()
            : base(GameMsgType.MSG_Account_S2C_GetGameServersInfoRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_currentLine = DataIn.GetInt();

            // The array is sized from the count before the loop, so a count of 0 gives an empty
            // array rather than null.
            m_listGameServersInfo = new CGameServerInfo[DataIn.GetUShort()];
            for(int i=0;i<m_listGameServersInfo.Length;++i)
                m_listGameServersInfo[i] = new CGameServerInfo(DataIn);
            return true;
        }
    }
}
