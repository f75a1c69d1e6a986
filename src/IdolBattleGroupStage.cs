/*
 * Reads one group's final-round result: a group id, then a single stage byte, in that order.
 */
using UnityGMClient.Network.Utility;
using System;

namespace UnityGMClient
{
	//偶像战决赛某个偶像团晋级的结果
	public class IdolBattleGroupStage
	{
		public uint groupId;
		public byte stage;
		public Boolean doDecode(NetReadBuffer DataIn)
		{
			groupId = DataIn.GetUInt();
			stage = DataIn.GetByte();
			return true;
		}
	}
}//end namespace
