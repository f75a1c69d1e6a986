/*
 * Decodes server pushes about team membership: an updated member record, a member joining, a
 * member leaving by role id, and an application being made or withdrawn. The update and join
 * messages share the same body, one IdolMemberInfo, and differ only in message type. The apply
 * notice puts a flag in front of an IdolApplyInfo.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_S2C_Idol_UpdateMemberInfo
	/// 战队更新成员信息
	/// </summary>
	public class GameMsg_S2C_Idol_UpdateMemberInfo : GameMsgBase
	{
		public IdolMemberInfo menberInfo;
		public GameMsg_S2C_Idol_UpdateMemberInfo() : base(GameMsgType.MSG_S2C_Idol_UpdateMemberInfo)
		{
		}

		public static GameMsg_S2C_Idol_UpdateMemberInfo CreateMsg()
		{
			return new GameMsg_S2C_Idol_UpdateMemberInfo();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// A new record is created on every decode, so a handler holding a previous record
			// keeps its old values.
			menberInfo = new IdolMemberInfo();
			menberInfo.doDecode(DataIn);
			return true;
		}
	}

	/// <summary>
	/// GameMsg_S2C_Idol_NotifyMemberIn
	/// 战队加入成员通知
	/// </summary>
	public class GameMsg_S2C_Idol_NotifyMemberIn : GameMsgBase
	{
		public IdolMemberInfo menberInfo;
		public GameMsg_S2C_Idol_NotifyMemberIn() : base(GameMsgType.MSG_S2C_Idol_NotifyMemberIn)
		{
		}

		public static GameMsg_S2C_Idol_NotifyMemberIn CreateMsg()
		{
			return new GameMsg_S2C_Idol_NotifyMemberIn();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			menberInfo = new IdolMemberInfo();
			menberInfo.doDecode(DataIn);
			return true;
		}
	}

	/// <summary>
	/// GameMsg_S2C_Idol_NotifyMemberOut
	/// 战队删除成员通知
	/// </summary>
	public class GameMsg_S2C_Idol_NotifyMemberOut : GameMsgBase
	{
		/// <summary>
		/// Only the role id is sent for a departure, not a full member record.
		/// </summary>
		public uint roleId;
		public GameMsg_S2C_Idol_NotifyMemberOut() : base(GameMsgType.MSG_S2C_Idol_NotifyMemberOut)
		{
		}

		public static GameMsg_S2C_Idol_NotifyMemberOut CreateMsg()
		{
			return new GameMsg_S2C_Idol_NotifyMemberOut();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			roleId = DataIn.GetUInt();
			return true;
		}
	}

	/// <summary>
	/// GameMsg_S2C_Idol_NotifyApply
	/// 战队有人申请加入或者取消通知
	/// </summary>
	public class GameMsg_S2C_Idol_NotifyApply : GameMsgBase
	{
		public bool isApply;
		public IdolApplyInfo info;

		public GameMsg_S2C_Idol_NotifyApply() : base(GameMsgType.MSG_S2C_Idol_NotifyApply)
		{
		}

		public static GameMsg_S2C_Idol_NotifyApply CreateMsg()
		{
			return new GameMsg_S2C_Idol_NotifyApply();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// The flag is read before the applicant record, and that record follows whatever the
			// flag's value.
			isApply = DataIn.GetBool();
			info = new IdolApplyInfo();
			info.doDecode(DataIn);
			return true;
		}
	}
}
