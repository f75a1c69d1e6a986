/*
 * Reads one chosen song for an idol battle: a music id, then four single bytes for mode, level,
 * stage and count, in that fixed order.
 */
using UnityGMClient.Network.Utility;
using System;

namespace UnityGMClient
{
	//偶像战点击选曲
	public class IdolBattleMusic
	{
		public uint musicId;
		public byte musicMode;
		public byte musicLevel;
		public byte stage;
		public byte count;
		public Boolean doDecode(NetReadBuffer DataIn)
		{
			musicId = DataIn.GetUInt();
			musicMode = DataIn.GetByte();
			musicLevel = DataIn.GetByte();
			stage = DataIn.GetByte();
			count = DataIn.GetByte();
			return true;
		}
	}
}//end namespace
