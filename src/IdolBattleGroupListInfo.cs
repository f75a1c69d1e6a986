/*
 * Decodes a group with its members: the group block is read first through IdolBattleGroupInfo,
 * then a 16-bit member count and that many IdolMemberInfo records.
 */
using UnityGMClient.Network.Utility;
using System;
using System.Collections.Generic;

namespace UnityGMClient
{
	//偶像战偶像团信息
	public class IdolBattleGroupListInfo
	{
		public IdolBattleGroupInfo groupInfo = new IdolBattleGroupInfo();
		public List<IdolMemberInfo> memberList = new List<IdolMemberInfo>();
		public Boolean doDecode(NetReadBuffer DataIn)
		{
			groupInfo.doDecode (DataIn);
			ushort count = DataIn.GetUShort();
			for (int i = 0; i < count; ++i)
			{
				IdolMemberInfo member = new IdolMemberInfo();
				member.doDecode(DataIn);
				// Members are appended to the existing list, so reusing an instance keeps earlier
				// members.
				memberList.Add(member);
			}
			return true;
		}
	}
}//end namespace
