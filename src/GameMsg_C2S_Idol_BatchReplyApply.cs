/*
 * Carries a team's one-shot answer to pending join applications. The request encodes a single
 * allow flag, and the reply decodes a result code followed by that flag as sent back.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_C2S_Idol_BatchReplyApply
	/// 战队批量回复申请请求
	/// </summary>
	public class GameMsg_C2S_Idol_BatchReplyApply : GameMsgBase
	{
		public bool isAllow;

		public GameMsg_C2S_Idol_BatchReplyApply() : base(GameMsgType.MSG_C2S_Idol_BatchReplyApply)
		{
		}

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			// The flag is the entire request body, and no role ids are sent.
			DataOut.PutBool(isAllow);
			return true;
		}
	}

	/// <summary>
	/// GameMsg_S2C_Idol_BatchReplyApplyRes
	/// 战队批量回复申请返回
	/// </summary>
	public class GameMsg_S2C_Idol_BatchReplyApplyRes : GameMsgBase
	{
		public uint code;
		public bool m_bAllow;

		public GameMsg_S2C_Idol_BatchReplyApplyRes() : base(GameMsgType.MSG_S2C_Idol_BatchReplyApplyRes)
		{
		}

		public static GameMsg_S2C_Idol_BatchReplyApplyRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_BatchReplyApplyRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			code = DataIn.GetUInt();
			// The echoed flag is read after the code, in wire order.
			m_bAllow = DataIn.GetBool();
			return true;
		}
	}
}
