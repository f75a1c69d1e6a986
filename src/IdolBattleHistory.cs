/*
 * Decodes a group's battle record with the same header fields as IdolBattleGroupInfo, but the name
 * is read by GetUTF8String rather than GetPerfixString, then a 16-bit count of IdolMemberHistory
 * entries.
 */
using UnityGMClient.Network.Utility;
using System;
using System.Collections.Generic;

namespace UnityGMClient
{
	//偶像战弹幕历史单个偶像人战绩
	public class IdolBattleHistory
	{
		public uint groupId;
		public String groupName;
		public Boolean isCustomLogo;
		public uint totalCharm;
		public uint totalScore;
		public List<IdolMemberHistory> memberList;
		public Boolean doDecode(NetReadBuffer DataIn)
		{
			groupId = DataIn.GetUInt();
			groupName = DataIn.GetUTF8String();
			isCustomLogo = DataIn.GetBool();
			totalCharm = DataIn.GetUInt();
			totalScore = DataIn.GetUInt();
			// A new list is made on each decode, so decoding again replaces the members instead of
			// appending.
			memberList = new List<IdolMemberHistory>();
			ushort groupMemberNum = DataIn.GetUShort();
			for (int i = 0; i < groupMemberNum; i++)
			{
				IdolMemberHistory member = new IdolMemberHistory();
				member.doDecode (DataIn);
				memberList.Add (member);
			}
			return true;
		}
	}
}//end namespace
