/*
 * Decodes a server notice that a team application is no longer valid. The body is a single uint
 * group id.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_S2C_Idol_NotifyApplyInvalid
	/// 战队申请无效通知
	/// </summary>
	public class GameMsg_S2C_Idol_NotifyApplyInvalid : GameMsgBase
	{
		public uint groupId;

		public GameMsg_S2C_Idol_NotifyApplyInvalid() : base(GameMsgType.MSG_S2C_Idol_NotifyApplyInvalid)
		{
		}

		public static GameMsg_S2C_Idol_NotifyApplyInvalid CreateMsg()
		{
			return new GameMsg_S2C_Idol_NotifyApplyInvalid();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// No result code comes before the id.
			groupId = DataIn.GetUInt();
			return true;
		}
	}
}
