/*
 * Defines the two messages of role creation: the client's request carries the role name and one
 * sex byte, and the server's success reply carries a uint role ID and then the name. Each class
 * writes or reads its fields in one fixed order, and the other side must use that same order.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 创建角色请求, the answer to GameMsg_S2C_RequireCreateRole: role name and sex.
    /// </summary>
    public class GameMsg_C2S_CreateRole : GameMsgBase
    {
        public string m_strRoleName = "";
        public byte m_nSex = 0;

        public GameMsg_C2S_CreateRole()
            : base(GameMsgType.MSG_C2S_CreateRole)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The name goes out as a ushort byte count followed by its UTF-8 bytes, then the sex
            // byte, so "Ann" with sex 1 takes 2+3+1 = 6 body bytes.
            DataOut.PutString(m_strRoleName);
            DataOut.PutByte(m_nSex);
            return true;
        }
    }

    /// <summary>
    /// 创建角色成功消息: the new role's ID and name.
    /// </summary>
    public class GameMsg_S2C_CreateRoleSuc : GameMsgBase
    {
        public uint m_nRoleID = 0;
        public string m_strRoleName = "";

        public GameMsg_S2C_CreateRoleSuc()
            : base(GameMsgType.MSG_S2C_CreateRoleSuc)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Fields are read in the order they were sent; a body too short for them throws here,
            // and decodeMessage catches that and returns false.
            m_nRoleID = DataIn.GetUInt();
            m_strRoleName = DataIn.GetPerfixString();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_CreateRoleSuc();
        }
    }
}
