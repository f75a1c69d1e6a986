/*
 * Groups several idol battle request and reply pairs: joining, weeding out a music entry by id, a
 * champion request, and a search of battle groups by id list and stage. Requests that carry data
 * write it in doEncode. Replies are built through CreateMsg and fill their fields in doDecode,
 * reading a uint result code first wherever one is present. The search pair has a mirrored shape,
 * sending ids then a stage byte and receiving history records then a stage byte.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_C2S_Idol_BattleJoin
	/// </summary>
	 public class GameMsg_C2S_Idol_BattleJoin : GameMsgBase
	{
		/// <summary>
		/// The class adds no payload of its own.
		/// </summary>
		public GameMsg_C2S_Idol_BattleJoin() : base(GameMsgType.MSG_C2S_Idol_BattleJoin)
		{
		}
	}
	/// <summary>
	/// GameMsg_S2C_Idol_BattleJoinRes
	/// </summary>
	 public class GameMsg_S2C_Idol_BattleJoinRes : GameMsgBase
	{
		public uint code;

		public GameMsg_S2C_Idol_BattleJoinRes() : base(GameMsgType.MSG_S2C_Idol_BattleJoinRes)
		{
		}

		public static GameMsg_S2C_Idol_BattleJoinRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_BattleJoinRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			code = DataIn.GetUInt();
			return true;
		}
	}

	/// <summary>
	/// GameMsg_C2S_Idol_BattleWeedOut
	/// </summary>
	 public class GameMsg_C2S_Idol_BattleWeedOut : GameMsgBase
	{
		public uint musicId;
		public GameMsg_C2S_Idol_BattleWeedOut() : base(GameMsgType.MSG_C2S_Idol_BattleWeedOut)
		{
		}

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			// The music id is the whole request body.
			DataOut.PutUInt(musicId);
			return true;
		}
	}
	/// <summary>
	/// GameMsg_S2C_Idol_BattleWeedOutRes
	/// </summary>
	public class GameMsg_S2C_Idol_BattleWeedOutRes : GameMsgBase
	{
		public uint code;
		public IdolBattleMusic music;

		public GameMsg_S2C_Idol_BattleWeedOutRes() : base(GameMsgType.MSG_S2C_Idol_BattleWeedOutRes)
		{
		}

		public static GameMsg_S2C_Idol_BattleWeedOutRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_BattleWeedOutRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			code = DataIn.GetUInt();
			// A new IdolBattleMusic is created on each decode and fills itself from the bytes
			// right after the code.
			music = new IdolBattleMusic();
			music.doDecode(DataIn);
			return true;
		}
	}

	/// <summary>
	/// GameMsg_C2S_Idol_BattleChampion
	/// </summary>
	public class GameMsg_C2S_Idol_BattleChampion : GameMsgBase
	{
		public GameMsg_C2S_Idol_BattleChampion() : base(GameMsgType.MSG_S2C_Idol_BattleChampion)
		{
		}

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			// Nothing is written, so the request body is empty.
			return true;
		}
	}
	/// <summary>
	/// GameMsg_S2C_Idol_BattleChampionRes
	/// </summary>
	public class GameMsg_S2C_Idol_BattleChampionRes : GameMsgBase
	{
		public uint code;

		public GameMsg_S2C_Idol_BattleChampionRes() : base(GameMsgType.MSG_S2C_Idol_BattleChampionRes)
		{
		}

		public static GameMsg_S2C_Idol_BattleChampionRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_BattleChampionRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			code = DataIn.GetUInt();
			return true;
		}
	}

	/// <summary>
	/// GameMsg_C2S_Idol_SearchBattleGroup
	/// </summary>
	public class GameMsg_C2S_Idol_SearchBattleGroup : GameMsgBase
	{
		/// <summary>
		/// When this is null, doEncode writes only the stage byte.
		/// </summary>
		public List<uint> battleGroupList;
		public EIdolBattleStage stage;

		public GameMsg_C2S_Idol_SearchBattleGroup() : base(GameMsgType.MSG_S2C_Idol_SearchBattleGroup)
		{
		}

		public override bool doEncode(NetWriteBuffer DataOut)
		{
			if (battleGroupList != null)
			{
				// The count is cast to ushort and the loop uses the cast value, so a list of
				// 65,537 ids sends a count of 1 and only the first id.
				ushort count = (ushort)battleGroupList.Count;
				DataOut.PutUShort(count);
				for (int i = 0; i < count; i++)
				{
					DataOut.PutUInt(battleGroupList[i]);
				}
			}
			// The stage enum goes on the wire as one byte, after the id list.
			DataOut.PutByte((byte)stage);
			return true;
		}
	}

	/// <summary>
	/// GameMsg_S2C_Idol_SearchBattleGroupRes
	/// </summary>
	public class GameMsg_S2C_Idol_SearchBattleGroupRes : GameMsgBase
	{
		public List<IdolBattleHistory> battleGroupList = new List<IdolBattleHistory>();
		public EIdolBattleStage stage;

		public GameMsg_S2C_Idol_SearchBattleGroupRes() : base(GameMsgType.MSG_S2C_Idol_SearchBattleGroupRes)
		{
		}

		public static GameMsg_S2C_Idol_SearchBattleGroupRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_SearchBattleGroupRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// History entries come before the stage byte, in the same order the request used for
			// ids and stage.
			ushort count = DataIn.GetUShort();
			for (int i = 0; i < count; i++)
			{
				var history = new IdolBattleHistory();
				history.doDecode(DataIn);
				battleGroupList.Add(history);
			}
			// The byte is cast straight to EIdolBattleStage with no range check, so an unknown
			// value still decodes.
			stage = (EIdolBattleStage)DataIn.GetByte();
			return true;
		}
	}
}
