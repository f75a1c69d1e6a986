/*
 * Defines the records that team messages decode, each reading its fields in wire order.
 * IdolApplyInfo places the IdolBaseInfo fields between its identity fields and its online-status
 * fields. IdolMemberInfo adds a leader flag after all of those, and IdolRoleInfo reads the base
 * fields first. The two group records hold members differently: one keys each member by a uint
 * read just before it, and the other keeps members in the order received.
 */
using System.Collections.Generic;
using UnityGMClient.Network.Utility;
namespace UnityGMClient
{
	public class IdolApplyInfo : IdolBaseInfo
	{
		public uint roleId;
		public string name;
		public byte sex;
		public bool isOnline;
		public uint offlineTime;
		public  uint banTime;

		public override bool doDecode(NetReadBuffer DataIn)
		{
			roleId = DataIn.GetUInt();
			name = DataIn.GetPerfixString();
			sex = DataIn.GetByte();
			// The base fields sit in the middle of the record, after sex and before isOnline, so
			// moving this call would misalign every later read.
			base.doDecode(DataIn);
			isOnline = DataIn.GetBool();
			offlineTime = DataIn.GetUInt();
			banTime = DataIn.GetUInt();
			return true;
		}
	}

	public class IdolMemberInfo : IdolApplyInfo
	{
		public bool isLeader;
		public override bool doDecode(NetReadBuffer DataIn)
		{
			base.doDecode(DataIn);
			// The leader flag is the last byte, after banTime.
			isLeader = DataIn.GetBool();
			return true;
		}
	}

    public class IdolMemberHistory
    {
        public uint roleId;
        public string name;
        public byte sex;
        public uint charm;
        public uint score;
        public bool doDecode(NetReadBuffer DataIn)
        {
            roleId = DataIn.GetUInt();
            // This record reads its name with GetUTF8String, while the other records here use
            // GetPerfixString.
            name = DataIn.GetUTF8String();
            sex = DataIn.GetByte();
            charm = DataIn.GetUInt();
            score = DataIn.GetUInt();
            return true;
        }
    }

	public class IdolRoleInfo : IdolBaseInfo
	{
		public  uint banTime;
		public  uint groupId;

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// The base fields come first here, unlike IdolApplyInfo, with banTime and groupId
			// after them.
			base.doDecode(DataIn);
			banTime = DataIn.GetUInt();
			groupId = DataIn.GetUInt();
			return true;
		}
	}

	public class IdolGroupInfo
	{
		public uint groupId;
		public string groupName;
		public bool isCustomLogo;
        public Dictionary<uint, IdolMemberInfo> memberDic = new Dictionary<uint, IdolMemberInfo>();
        public bool doDecode(NetReadBuffer DataIn)
        {
            groupId = DataIn.GetUInt();
            groupName = DataIn.GetPerfixString();
            isCustomLogo = DataIn.GetBool();
            var mCount = DataIn.GetUShort();
            for (int i = 0; i < mCount; ++i)
            {
                // The key is read separately from the member's own roleId, and Add throws if a key
                // repeats.
                var key = DataIn.GetUInt();
                var m = new IdolMemberInfo();
                m.doDecode(DataIn);
                memberDic.Add(key, m);
            }
            return true;
        }
	}

	public class IdolGroupListInfo
	{
		public uint groupId;
		public string groupName;
		public bool isCustomLogo;
		public bool isApply;
		public List<IdolMemberInfo> memberList = new List<IdolMemberInfo>();
        public bool doDecode(NetReadBuffer DataIn)
        {
            groupId = DataIn.GetUInt();
            groupName = DataIn.GetPerfixString();
            isCustomLogo = DataIn.GetBool();
            // isApply sits between the logo flag and the member count, and IdolGroupInfo has no
            // such byte.
            isApply = DataIn.GetBool();
            var mCount = DataIn.GetUShort();
            for (int i = 0; i < mCount; ++i)
            {
                var m = new IdolMemberInfo();
                m.doDecode(DataIn);
                memberList.Add(m);
            }
            return true;
        }
	}


}
