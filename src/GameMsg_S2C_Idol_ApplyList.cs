/*
 * Requests the pending applications to the team with an empty request. The reply is decoded as a
 * 16-bit count followed by that many IdolApplyInfo records.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_C2S_Idol_GetApplyList
	/// 战队申请列表请求
	/// </summary>
	public class GameMsg_C2S_Idol_GetApplyList : GameMsgBase
	{
		public GameMsg_C2S_Idol_GetApplyList() : base(GameMsgType.MSG_C2S_Idol_GetApplyList)
		{
		}
	}

	/// <summary>
	/// GameMsg_S2C_Idol_GetApplyListRes
	/// 战队申请列表请求返回
	/// </summary>
	public class GameMsg_S2C_Idol_GetApplyListRes : GameMsgBase
	{
		public List<IdolApplyInfo> applyList = new List<IdolApplyInfo>();

		public GameMsg_S2C_Idol_GetApplyListRes() : base(GameMsgType.MSG_S2C_Idol_GetApplyListRes)
		{
		}

		public static GameMsg_S2C_Idol_GetApplyListRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_GetApplyListRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// A count of zero leaves applyList empty. Each record reads its own fields in turn, so
			// one misread shifts every later record.
			ushort count = DataIn.GetUShort();
			for (int i = 0; i < count; ++ i)
			{
				var info = new IdolApplyInfo();
				info.doDecode(DataIn);
				applyList.Add(info);
			}
			return true;
		}
	}
}
