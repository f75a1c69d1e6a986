/*
 * Answers a single join application. The request writes the allow flag and then the applicant's
 * role id. The reply reads a result code and then the role id it concerns, so a handler can tell
 * which application the result belongs to.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_C2S_Idol_ReplyApply
	/// 战队回复申请接口
	/// </summary>
	public class GameMsg_C2S_Idol_ReplyApply : GameMsgBase
	{
		public bool isAllow;
		public uint roleId;
		public GameMsg_C2S_Idol_ReplyApply() : base(GameMsgType.MSG_C2S_Idol_ReplyApply)
		{
		}

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			// The flag is written before the id, and the receiver reads them in this order.
			DataOut.PutBool(isAllow);
			DataOut.PutUInt(roleId);
			return true;
		}
	}

	/// <summary>
	/// GameMsg_S2C_Idol_ReplyApplyRes
	/// 战队回复申请接口返回
	/// </summary>
	public class GameMsg_S2C_Idol_ReplyApplyRes : GameMsgBase
	{
		public uint code;
		public uint roleId;
		public GameMsg_S2C_Idol_ReplyApplyRes() : base(GameMsgType.MSG_S2C_Idol_ReplyApplyRes)
		{
		}

		public static GameMsg_S2C_Idol_ReplyApplyRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_ReplyApplyRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			code = DataIn.GetUInt();
			roleId = DataIn.GetUInt();
			return true;
		}
	}
}
