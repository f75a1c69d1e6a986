/*
 * Defines a request that asks for another role's info by uint role id. Also defines the reply,
 * which hands decoding to its COtherRoleInfo instance. The reply returns true once that nested
 * decode has run.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_GetPlayerInfo : GameMsgBase
    {
        public uint m_nRoleID;
        public GameMsg_C2S_GetPlayerInfo()
            : base(GameMsgType.MSG_C2S_GetRoleInfo)
        {
            m_nRoleID = 0;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // With a null buffer nothing is written, yet true is still returned.
            if (null != DataOut)
            {
                DataOut.PutUInt(m_nRoleID);
            }
            return true;
        }
    }

    public class GameMsg_S2C_GetPlayerInfoRes : GameMsgBase
    {
        public COtherRoleInfo m_Info = new COtherRoleInfo();

        public GameMsg_S2C_GetPlayerInfoRes()
            : base(GameMsgType.MSG_S2C_GetRoleInfo)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // False comes back only when the buffer or m_Info is null. Otherwise true is returned
            // whatever m_Info.doDecode does.
            if (null != DataIn && null != m_Info)
            {
                m_Info.doDecode( DataIn );
                return true;
            }
            return false;
        }

        static public GameMsgBase CreateMsg() { return new GameMsg_S2C_GetPlayerInfoRes(); }
    }
}
