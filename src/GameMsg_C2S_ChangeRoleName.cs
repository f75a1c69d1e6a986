/*
 * Sends a chosen role name to the server and decodes the reply. The request writes one string. The
 * reply is a uint code followed by a name string, read in that order.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 手动改名
    /// </summary>
    public class GameMsg_C2S_ChangeRoleName : GameMsgBase
    {
        public string m_strRoleName;

        public GameMsg_C2S_ChangeRoleName()
            : base(GameMsgType.MSG_C2S_ChangeRoleName)
        {
            // Starts empty, so encoding before the caller sets a name writes an empty string.
            m_strRoleName = "";
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strRoleName);
            return true;
        }
    }

    /// <summary>
    /// 改名封包返回
    /// </summary>
    public class GameMsg_S2C_ChangeRoleNameRes : GameMsgBase
    {
        /// <summary>
        /// Both reply fields keep their defaults, 0 and null, until doDecode runs.
        /// </summary>
        public uint m_nMsgCode;
        public string m_strName;
        public GameMsg_S2C_ChangeRoleNameRes()
            : base(GameMsgType.MSG_S2C_ChangeRoleNameRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_strName = DataIn.GetPerfixString();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoleNameRes();
        }
    }
}
