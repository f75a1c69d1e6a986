/*
 * Defines the wire format of dance-party messages. On the client side these are requests to set an
 * effect level, wait to end, leave, start or end an interactive action, and answer an invitation.
 * On the server side they are pushes for effect updates, rewards, results, departures, kicks,
 * action notices and target outcome. Each client class only encodes, writing its public fields in
 * declaration order. Each server class only decodes, reading fields in the same fixed order, and
 * offers a static CreateMsg that returns an empty instance to decode into. List payloads are a
 * ushort count followed by that many elements, so a list holds at most 65535 entries.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// 客户端动态表情同步推送消息
	/// </summary>
	public class GameMsg_C2S_UpdateEffect:GameMsgBase
	{
		public byte m_nEffectLv;                              //表情等级

		public GameMsg_C2S_UpdateEffect() : base(GameMsgType.MSG_C2S_UpdateEffect) { }

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			// The level goes out as one byte, so only 0 to 255 can be sent, the same width
			// GameMsg_S2C_UpdateEffect reads back.
			DataOut.PutByte(this.m_nEffectLv);
			return true;
		}
	}

	/// <summary>
	/// 服务器动态表情同步推送消息
	/// </summary>
	public class GameMsg_S2C_UpdateEffect:GameMsgBase
	{
		public uint m_nRoleID;                                //角色ID
		public byte m_nEffectLv;                              //表情等级

		public GameMsg_S2C_UpdateEffect() : base(GameMsgType.MSG_S2C_UpdateEffect) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// The role ID comes first and the level second, 4 bytes then 1; swapping the reads
			// would misinterpret both values.
			this.m_nRoleID = DataIn.GetUInt();
			this.m_nEffectLv = DataIn.GetByte();
			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_UpdateEffect(); }
	}

	/// <summary>
	/// 一次跳舞中等待结束消息
	/// </summary>
	public class GameMsg_C2S_WaitToEnd:GameMsgBase
	{
		public GameMsg_C2S_WaitToEnd() : base(GameMsgType.MSG_C2S_WaitToEnd) { }

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			// No payload fields are written; the message type alone signals the request.
			return true;
		}
	}

	/// <summary>
	/// 跳舞奖励推送消息
	/// </summary>
	public class GameMsg_S2C_DancingReward:GameMsgBase
	{
		public EDancingRewardType m_nType;
		public List<RewardItemElem> m_listItems = new List<RewardItemElem>();

		public GameMsg_S2C_DancingReward() : base(GameMsgType.MSG_S2C_DancingReward) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// The byte is cast straight to EDancingRewardType with no range check, so an unknown
			// value is kept as an unnamed enum value rather than rejected.
			this.m_nType = (EDancingRewardType)DataIn.GetByte();
			ushort nCount = DataIn.GetUShort();
			// Items accumulate in the list created with the object; a fresh instance from
			// CreateMsg starts empty, and a count of 0 leaves it empty.
			for (ushort i = 0; i < nCount; ++i)
			{
				RewardItemElem item = new RewardItemElem();
				// Each RewardItemElem consumes its own bytes from DataIn, so the next item starts
				// where the previous one ended.
				item.doDecode(DataIn);
				m_listItems.Add(item);
			}
			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_DancingReward(); }
	}

	/// <summary>
	/// 狂欢派对结束
	/// </summary>
	public class GameMsg_S2C_EndDancing : GameMsgBase
	{
		public List<DancingResult> m_listResult;

		public GameMsg_S2C_EndDancing() : base(GameMsgType.MSG_S2C_EndDancing) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// A new list replaces any previous one on every decode; until the first decode
			// m_listResult is null.
			m_listResult = new List<DancingResult>();
			ushort nSize = DataIn.GetUShort();
			for (int i = 0; i < nSize; i++)
			{
				DancingResult result = new DancingResult();
				result.doDecode(DataIn);
				m_listResult.Add(result);
			}

			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_EndDancing(); }
	}

	/// <summary>
	/// 客户端离开派对时发送
	/// </summary>
	public class GameMsg_C2S_QuitHalfway : GameMsgBase
	{
		public GameMsg_C2S_QuitHalfway() : base(GameMsgType.MSG_C2S_QuitHalfway) { }

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			return true;
		}
	}

	/// <summary>
	/// 收到有原来的列表中的玩家离开时发送
	/// </summary>
	public class GameMsg_S2C_QuitHalfway : GameMsgBase
	{
		public uint m_nRoleID = 0;

		public GameMsg_S2C_QuitHalfway() : base(GameMsgType.MSG_S2C_QuitHalfway) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// The whole payload is the departing role's ID as a 4-byte unsigned value.
			m_nRoleID = DataIn.GetUInt();

			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_QuitHalfway(); }
	}

	/// <summary>
	/// 派对中途中被踢通知
	/// </summary>
	public class GameMsg_S2C_NotifyDancingKick : GameMsgBase
	{
		public List<uint> m_listPlayers;

		public GameMsg_S2C_NotifyDancingKick() : base(GameMsgType.MSG_S2C_NotifyDancingKick) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// As in GameMsg_S2C_EndDancing, the list is rebuilt on each decode and stays null
			// until then; each entry is one uint read straight from the stream.
			m_listPlayers = new List<uint>();
			ushort nSize = DataIn.GetUShort();
			for (int i = 0; i < nSize; i++)
			{
				m_listPlayers.Add(DataIn.GetUInt());
			}

			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_NotifyDancingKick(); }
	}


	/// <summary>
	/// 客户端请求派对互动
	/// </summary>
	public class GameMsg_C2S_ExecuteAction : GameMsgBase
	{
		public uint m_nAniCardID;                                    //对应的动画卡牌ID
		public uint m_nTargetRoleID;	                            //指定目标玩家ID（0表示不指定玩家）

		public GameMsg_C2S_ExecuteAction() : base(GameMsgType.MSG_C2S_ExecuteAction) { }

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			// The card ID is written before the target ID, each as a uint, 8 bytes in total.
			DataOut.PutUInt(this.m_nAniCardID);
			DataOut.PutUInt(this.m_nTargetRoleID);

			return true;
		}
	}

	/// <summary>
	/// 派对互动请求回复消息
	/// </summary>
	public class GameMsg_S2C_ExecuteActionRes : GameMsgBase
	{
		public EExecuteActionRes m_nRes;

		public GameMsg_S2C_ExecuteActionRes() : base(GameMsgType.MSG_S2C_ExecuteActionRes) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// As with the reward type, the result byte is cast to the enum unchecked, so callers
			// must handle values outside EExecuteActionRes.
			this.m_nRes = (EExecuteActionRes)DataIn.GetByte();

			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_ExecuteActionRes(); }
	}

	//服务器通知所有派对玩家动画开始执行
	public class GameMsg_S2C_NotifyExecuteAction : GameMsgBase
	{
		public ExecuteActionInfo m_action;

		public GameMsg_S2C_NotifyExecuteAction() : base(GameMsgType.MSG_S2C_NotifyExecuteAction) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// A new ExecuteActionInfo is filled from the stream, so each decode yields its own
			// action object; GameMsg_S2C_NotifyEndAction decodes the same structure the same way.
			this.m_action = new ExecuteActionInfo();
			this.m_action.doDecode(DataIn);

			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_NotifyExecuteAction(); }
	}

	//服务器通知客户端现在被人邀请
	public class GameMsg_S2C_NotifyActionInvitee : GameMsgBase
	{

		public uint m_nAniCardID;
		public uint m_nInviter;  //如果这个字段是0，表示是直接执行有目标互动动画，如果是不是0代表是被邀请。

		public GameMsg_S2C_NotifyActionInvitee() : base(GameMsgType.MSG_S2C_NotifyActionInvitee) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			this.m_nAniCardID = DataIn.GetUInt();
			this.m_nInviter = DataIn.GetUInt();

			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_NotifyActionInvitee(); }
	}

	//受邀者响应是否接受
	public class GameMsg_C2S_ActionInviteeResponse : GameMsgBase
	{
		public uint m_nActionID;
		public uint m_nInviter;
		public bool m_bAccept;

		public GameMsg_C2S_ActionInviteeResponse() : base(GameMsgType.MSG_C2S_ActionInviteeResponse) { }

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			// Wire order is action ID, then inviter, then the accept flag written by PutBool.
			DataOut.PutUInt(this.m_nActionID);
			DataOut.PutUInt(this.m_nInviter);
			DataOut.PutBool(this.m_bAccept);
			return true;
		}
	}

	public class GameMsg_S2C_ActionInviteeResponseRes : GameMsgBase
	{
		public EActionInviteeResponseRes m_nRes;
		public GameMsg_S2C_ActionInviteeResponseRes() : base(GameMsgType.MSG_S2C_ActionInviteeResponseRes) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			this.m_nRes = (EActionInviteeResponseRes)DataIn.GetByte();
			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_ActionInviteeResponseRes(); }
	}

	//运行完成了，告诉后端要切换idle了
	public class GameMsg_C2S_EndAction : GameMsgBase
	{
		public GameMsg_C2S_EndAction() : base(GameMsgType.MSG_C2S_EndAction) { }

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			// No payload; only the message type is sent when the action finishes.
			return true;
		}
	}

	//告诉所有童鞋有人结束了动作互动
	public class GameMsg_S2C_NotifyEndAction : GameMsgBase
	{
		public ExecuteActionInfo m_action;

		public GameMsg_S2C_NotifyEndAction() : base(GameMsgType.MSG_S2C_NotifyEndAction) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			this.m_action = new ExecuteActionInfo();
			this.m_action.doDecode(DataIn);

			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_NotifyEndAction(); }
	}

	//是否达到跳舞目标
	public class GameMsg_S2C_DancingTargetResult : GameMsgBase
	{
		public bool m_bOverTarget;

		public GameMsg_S2C_DancingTargetResult() : base(GameMsgType.MSG_S2C_DancingTargetResult) { }

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// The entire payload is this one bool read with GetBool.
			m_bOverTarget = DataIn.GetBool();

			return true;
		}

		public static GameMsgBase CreateMsg() { return new GameMsg_S2C_DancingTargetResult(); }
	}
}
