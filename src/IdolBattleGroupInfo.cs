/*
 * Decodes one idol battle group from a read buffer: id, name, custom-logo flag, charm and score
 * totals, then a 16-bit count followed by that many music id and score pairs.
 */
using UnityGMClient.Network.Utility;
using System;
using System.Collections.Generic;

namespace UnityGMClient
{
	//偶像战偶像团信息
	public class IdolBattleGroupInfo
	{
		public uint groupId;
		public String groupName;
		public Boolean isCustomLogo;
		public uint totalCharm;
		public uint totalScore;
		public Dictionary<uint,uint> scoreDic = new Dictionary<uint, uint>();
		public Boolean doDecode(NetReadBuffer DataIn)
		{
			groupId = DataIn.GetUInt();
			groupName = DataIn.GetPerfixString();
			isCustomLogo = DataIn.GetBool();
			totalCharm = DataIn.GetUInt();
			totalScore = DataIn.GetUInt();
			ushort count = DataIn.GetUShort();
			for(int i = 0; i < count; ++i)
			{
				uint musicId = DataIn.GetUInt();
				uint score = DataIn.GetUInt();
				// Add throws on a repeated music id, and the dictionary is never cleared, so
				// decoding twice into one instance keeps old entries.
				scoreDic.Add(musicId, score);
			}
			return true;
		}
	}
}//end namespace
