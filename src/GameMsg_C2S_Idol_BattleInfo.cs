/*
 * Requests the idol battle state and decodes the reply into two stage bytes, an end time and a
 * join flag. Three counted sections follow, read in fixed order: battle music, per-stage group
 * rankings and playoff group stages. Each section starts with an unsigned 16-bit count, so a count
 * of zero leaves that collection empty and decoding moves straight on to the next section.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_C2S_Idol_BattleInfo
	/// </summary>
	 public class GameMsg_C2S_Idol_BattleInfo : GameMsgBase
	{
		public GameMsg_C2S_Idol_BattleInfo() : base(GameMsgType.MSG_C2S_Idol_BattleInfo)
		{
		}
	}
	/// <summary>
	/// GameMsg_S2C_Idol_BattleInfoRes
	/// </summary>
	 public class GameMsg_S2C_Idol_BattleInfoRes : GameMsgBase
	{
		public byte preStage;
		public byte currentStage;
		public uint endTime;
		public bool isJoin;
		public List<IdolBattleMusic> musicList = new List<IdolBattleMusic>();
		public Dictionary<byte,IdolBattleGroupInfo> groupRankDic = new Dictionary<byte,IdolBattleGroupInfo>();
		public IdolBattleGroupStage[] playoffGroupStage;

		public GameMsg_S2C_Idol_BattleInfoRes() : base(GameMsgType.MSG_S2C_Idol_BattleInfoRes)
		{
		}

		public static GameMsg_S2C_Idol_BattleInfoRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_BattleInfoRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			preStage = DataIn.GetByte();
			currentStage = DataIn.GetByte();
			endTime = DataIn.GetUInt();
			isJoin = DataIn.GetBool();
			// count is reused for all three sections, and each reassignment must come right after
			// the previous loop has consumed its entries.
			var count = DataIn.GetUShort();
			for (int i = 0; i < count; i++)
			{
				var music = new IdolBattleMusic();
				music.doDecode(DataIn);
				musicList.Add(music);
			}

			count = DataIn.GetUShort();
			for (int i = 0; i < count; i++)
			{
				var stageId = DataIn.GetByte();
				var groupInfo = new IdolBattleGroupInfo();
				groupInfo.doDecode(DataIn);
				// Dictionary.Add throws if two entries carry the same stage byte, which stops the
				// rest of the decode.
				groupRankDic.Add(stageId, groupInfo);
			}

			count = DataIn.GetUShort();
			// The array is sized from the count before it is filled, so it is non-null even when
			// the count is zero.
			playoffGroupStage = new IdolBattleGroupStage[count];
			for (int i = 0; i < count; i++)
			{
				var groupStage = new IdolBattleGroupStage();
				groupStage.doDecode(DataIn);
				playoffGroupStage[i] = groupStage;
			}
			return true;
		}
	}
}
