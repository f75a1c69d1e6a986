/*
 * Reads a music id and then a stage byte, the reverse of the field order, so the read order must
 * not follow the declarations.
 */
using UnityGMClient.Network.Utility;
using System;

namespace UnityGMClient
{
	//玩家在该成长过程参与的偶像战比赛与得分
	public class IdolRoleMusic
	{
		public byte stage;
		public uint musicId;
		public Boolean doDecode(NetReadBuffer DataIn)
		{
			musicId = DataIn.GetUInt();
			stage = DataIn.GetByte();
			return true;
		}
	}
}//end namespace
