/*
 * Holds one player entry read from a network buffer. The constructor calls Decode at once, so a
 * new instance is filled straight from the bytes in the order Decode reads them. The numeric
 * fields come first and three UTF-8 strings come last.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class CSinglesInfo
    {
        public uint m_nRoleID = 0;				//玩家ID
        public byte m_nSex = 0;					//0:女生，1:男生
        public byte m_nConstellation = 0;			//星座值
        public byte m_nModelID = 0;				//显示用的avatar id
        public ushort m_nLevel;					//等级
        public int m_nCurLine = 0;							//玩家当前所在的线路数
        public uint m_nDanceGroupID;				//舞团ID
        public byte m_nVIPLevel;					//VIP等级
        public string m_strRoleName;				//名字
        public string m_strDanceGroupName;		//舞团名称
        public string m_strCity;					//所在城市

        public CSinglesInfo(NetReadBuffer buffer)
        {
            Decode(buffer);
        }

        /// <summary>
        /// Each Get call advances the same buffer, so the reads must stay in exactly this order.
        /// Moving or dropping one read would shift every later field. The three strings are read
        /// last, after the fixed-width values.
        /// </summary>
        public void Decode(NetReadBuffer buffer)
        {
            m_nRoleID = buffer.GetUInt();
            m_nSex = buffer.GetByte();
            m_nConstellation = buffer.GetByte();
            m_nModelID = buffer.GetByte();
            m_nLevel = buffer.GetUShort();
            m_nCurLine = buffer.GetInt();
            m_nDanceGroupID = buffer.GetUInt();
            m_nVIPLevel = buffer.GetByte();
            m_strRoleName = buffer.GetUTF8String();
            m_strDanceGroupName = buffer.GetUTF8String();
            m_strCity = buffer.GetUTF8String();
        }
    }
}
