/*
 * Decodes the reply to removing a member from the team: a uint result code, then the role id of
 * the member who was removed.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
    /// 饭团踢人回复
	/// Idol_KickMemberRes
    /// </summary>
    public class GameMsg_S2C_Idol_KickMemberRes : GameMsgBase
    {
        public uint code;

        /// <summary>
        /// 踢出的角色ID
        /// </summary>
        public uint roleid;

        public GameMsg_S2C_Idol_KickMemberRes() : base(GameMsgType.MSG_S2C_Idol_KickMemberRes)
        {
        }

        public static GameMsg_S2C_Idol_KickMemberRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_KickMemberRes();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            code = DataIn.GetUInt();
            // Read after the code, so swapping the two reads would put each value in the other's
            // field.
            roleid = DataIn.GetUInt();
            return true;
        }
    }
}
