/*
 * Holds the client's records of a dance group: its base info, titles, members, join applications
 * and log records. Each record's doDecode reads its fields from a NetReadBuffer in a fixed wire
 * order. Create returns an independent field-by-field copy, and Update or UpdateTitle overwrite an
 * existing instance in place. DanceGroupTitle can also write itself with doEncode, so titles can
 * be sent as well as received. DanceGroupApplyInfo wraps an application and decodes that inner
 * record before reading its own trailing flag.
 */
using UnityGMClient;
using UnityGMClient.Network.Utility;
using UnityGMClient.Network;

namespace UnityGMClient
{
    /// <summary>
    /// Group-wide summary decoded from the server; every field holds its initializer value until
    /// doDecode runs.
    /// </summary>
    public class DanceGroupBaseInfo
    {
        /// <summary>
        /// Reads the fields strictly in wire order. Each Get call consumes the next bytes, so
        /// moving, adding or dropping one read shifts every later field. The method is virtual, so
        /// a derived type can extend the read.
        /// </summary>
        public virtual void doDecode (NetReadBuffer DataIn)
        {
            m_nID = DataIn.GetUInt ();
            m_strName = DataIn.GetPerfixString ();
            m_nIsCustomPhoto = DataIn.GetBool ();
            m_nLevel = DataIn.GetUShort ();
            m_nBuild = DataIn.GetUInt ();
            m_nTreeLv = DataIn.GetUShort ();
            m_nTreeExp = DataIn.GetUInt ();
            m_nSpringLv = DataIn.GetUShort ();
            m_nSpringExp = DataIn.GetUInt ();
            m_strAnno = DataIn.GetPerfixString ();
        }

        public uint m_nID = 0;
        public string m_strName = "";
        public bool m_nIsCustomPhoto = false;
        public ushort m_nLevel = 0;
        public uint m_nBuild = 0;
        public ushort m_nTreeLv = 0;
        public uint m_nTreeExp = 0;
        public ushort m_nSpringLv = 0;
        public uint m_nSpringExp = 0;
        public byte m_nApplyType = 0;
        public ushort m_nApplyLevel = 0;
        public string m_strAnno = "";
    }

    /// <summary>
    /// One title definition, used in both directions: doEncode writes it into outgoing requests and
    /// doDecode reads it from server replies.
    /// </summary>
    public class DanceGroupTitle
    {
        /// <summary>
        /// Writes the six fields in the same order doDecode reads them: a 32-bit ID, one byte each
        /// for level and icon, a 16-bit count, a 32-bit right value, then the name.
        /// </summary>
        public void doEncode (NetWriteBuffer DataOut)
        {
            DataOut.PutUInt (m_nID);
            DataOut.PutByte (m_nLevel);
            DataOut.PutByte (m_nIcon);
            DataOut.PutUShort (m_nCount);
            DataOut.PutUInt (m_nRight);
            DataOut.PutString (m_strName);
        }

        public void doDecode (NetReadBuffer DataIn)
        {
            m_nID = DataIn.GetUInt ();
            m_nLevel = DataIn.GetByte ();
            m_nIcon = DataIn.GetByte ();
            m_nCount = DataIn.GetUShort ();
            m_nRight = DataIn.GetUInt ();
            m_strName = DataIn.GetPerfixString ();
        }

        /// <summary>
        /// Returns a new object with every field copied. Strings are immutable, so sharing their
        /// references still gives a fully independent copy.
        /// </summary>
        public DanceGroupTitle Create ()
        {
            DanceGroupTitle title = new DanceGroupTitle ();
            title.m_nID = m_nID;
            title.m_nLevel = m_nLevel;
            title.m_nIcon = m_nIcon;
            title.m_nCount = m_nCount;
            title.m_nRight = m_nRight;
            title.m_strName = m_strName;
            return title;
        }

        /// <summary>
        /// Overwrites this object in place, ID included, so any code that holds a reference to it
        /// sees the new values at once. A null argument leaves it unchanged.
        /// </summary>
        public void UpdateTitle (DanceGroupTitle title)
        {
            if (null != title) {
                m_nID = title.m_nID;
                m_nLevel = title.m_nLevel;
                m_nIcon = title.m_nIcon;
                m_nCount = title.m_nCount;
                m_nRight = title.m_nRight;
                m_strName = title.m_strName;
            }
        }

        public uint m_nID = 0;
        public byte m_nLevel = 0;
        public byte m_nIcon = 0;
        public ushort m_nCount = 0;
        public uint m_nRight = 0;
        public string m_strName = "";
    }

    public class DanceGroupMember
    {
        /// <summary>
        /// Wire order for one member. The per-member build is read as 16 bits, while the total
        /// build and both timestamps are read as 32 bits.
        /// </summary>
        public void doDecode (NetReadBuffer DataIn)
        {
            m_nRoleId = DataIn.GetUInt ();
            m_strName = DataIn.GetPerfixString ();
            m_nTitleId = DataIn.GetUInt ();
            m_nTitleLv = DataIn.GetByte ();
            m_nSex = DataIn.GetByte ();
            m_nLevel = DataIn.GetUShort ();
            m_nVIPLevel = DataIn.GetByte ();
            m_nBuild = DataIn.GetUShort ();
            m_nTotalBuild = DataIn.GetUInt ();
            m_bOnline = DataIn.GetBool ();
            m_nOfflineTime = DataIn.GetUInt ();
            m_nInTime = DataIn.GetUInt ();
            m_strCity = DataIn.GetPerfixString ();
        }

        /// <summary>
        /// Independent copy; DanceGroupInfo.AddMember stores this copy rather than the caller's
        /// object.
        /// </summary>
        public DanceGroupMember Create ()
        {
            DanceGroupMember member = new DanceGroupMember ();
            member.m_nRoleId = m_nRoleId;
            member.m_strName = m_strName;
            member.m_nTitleId = m_nTitleId;
            member.m_nTitleLv = m_nTitleLv;
            member.m_nSex = m_nSex;
            member.m_nLevel = m_nLevel;
            member.m_nVIPLevel = m_nVIPLevel;
            member.m_nBuild = m_nBuild;
            member.m_nTotalBuild = m_nTotalBuild;
            member.m_bOnline = m_bOnline;
            member.m_nOfflineTime = m_nOfflineTime;
            member.m_nInTime = m_nInTime;
            member.m_strCity = m_strCity;
            return member;
        }

        /// <summary>
        /// Copies every field from the argument, role ID included, into this object. Null is
        /// ignored.
        /// </summary>
        public void Update (DanceGroupMember member)
        {
            if (null != member) {
                m_nRoleId = member.m_nRoleId;
                m_strName = member.m_strName;
                m_nTitleId = member.m_nTitleId;
                m_nTitleLv = member.m_nTitleLv;
                m_nSex = member.m_nSex;
                m_nLevel = member.m_nLevel;
                m_nVIPLevel = member.m_nVIPLevel;
                m_nBuild = member.m_nBuild;
                m_nTotalBuild = member.m_nTotalBuild;
                m_bOnline = member.m_bOnline;
                m_nOfflineTime = member.m_nOfflineTime;
                m_nInTime = member.m_nInTime;
                m_strCity = member.m_strCity;
            }
        }

        public uint m_nRoleId = 0;
        public string m_strName = "";
        public uint m_nTitleId = 0;
        public byte m_nTitleLv = 0;
        public byte m_nSex = 0;
        public ushort m_nLevel = 0;
        public byte m_nVIPLevel = 0;
        public ushort m_nBuild = 0;
        public uint m_nTotalBuild = 0;
        public bool m_bOnline = false;
        public uint m_nOfflineTime = 0;
        public uint m_nInTime = 0;
        public string m_strCity = "";
    }

    public class DanceGroupApply
    {
        /// <summary>
        /// Wire order for one join application: role ID, name, sex byte, 16-bit level, VIP byte,
        /// 32-bit time, city.
        /// </summary>
        public void doDecode (NetReadBuffer DataIn)
        {
            m_nRoleID = DataIn.GetUInt ();
            m_strName = DataIn.GetPerfixString ();
            m_nSex = DataIn.GetByte ();
            m_nLevel = DataIn.GetUShort ();
            m_nVIPLevel = DataIn.GetByte ();
            m_nTime = DataIn.GetUInt ();
            m_strCity = DataIn.GetPerfixString ();
        }

        public DanceGroupApply Create ()
        {
            DanceGroupApply apply = new DanceGroupApply ();
            apply.m_nRoleID = m_nRoleID;
            apply.m_strName = m_strName;
            apply.m_nSex = m_nSex;
            apply.m_nLevel = m_nLevel;
            apply.m_nVIPLevel = m_nVIPLevel;
            apply.m_nTime = m_nTime;
            apply.m_strCity = m_strCity;
            return apply;
        }

        public uint m_nRoleID = 0;
        public string m_strName = "";
        public byte m_nSex = 0;
        public ushort m_nLevel = 0;
        public byte m_nVIPLevel = 0;
        public uint m_nTime = 0;
        public string m_strCity = "";
    }

    /// <summary>
    /// An application plus an online flag, which comes after the application's fields on the wire.
    /// </summary>
    public class DanceGroupApplyInfo
    {
        public void doDecode (NetReadBuffer DataIn)
        {
            // The inner application must be read first, because its bytes come before the online
            // flag.
            danceGroupApply.doDecode (DataIn);
            m_bOnline = DataIn.GetBool ();
        }

        public DanceGroupApplyInfo Create ()
        {
            DanceGroupApplyInfo applyInfo = new DanceGroupApplyInfo ();
            // Copies the nested application through its own Create, so the copy and the source do
            // not share that object.
            applyInfo.danceGroupApply = danceGroupApply.Create ();
            applyInfo.m_bOnline = m_bOnline;
            return applyInfo;
        }

        public DanceGroupApply danceGroupApply = new DanceGroupApply ();
        public bool m_bOnline = false;
    }

    public class DanceGroupRecord
    {
        /// <summary>
        /// A log entry: a 32-bit time followed by the content string.
        /// </summary>
        public void doDecode (NetReadBuffer DataIn)
        {
            m_nTime = DataIn.GetUInt ();
            m_strContent = DataIn.GetPerfixString ();
        }

        public DanceGroupRecord Create ()
        {
            DanceGroupRecord record = new DanceGroupRecord ();
            record.m_nTime = m_nTime;
            record.m_strContent = m_strContent;
            return record;
        }

        public uint m_nTime = 0;
        public string m_strContent = "";
    }
}
