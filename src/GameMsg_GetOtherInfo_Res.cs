/*
 * Decodes another player's profile as the server sends it. COtherRoleInfo.doDecode first lets
 * BasePlayerInfo read the shared role block. It then reads its own scalars mixed with
 * count-prefixed lists, and builds PresentDB entries straight from the same buffer. Every read
 * advances one shared buffer, so the order of reads here must match the server's layout exactly;
 * one misplaced read shifts everything after it. BasePlayerInfo can also write itself back out in
 * the same field order.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 基本角色信息
    /// uint m_nRoleID;         //角色ID
    /// byte m_nSex;            //性别
    /// string m_strName;       //角色名字
    /// byte m_nVipLev;         //角色vip等级
    /// ushort m_nLev;          //等级
    /// uint m_nDanceGroupId;
    /// string m_strDanceGroupName;
    /// string m_strBirthDay;   //生日
    /// byte	m_nConstellation;		//星座
    /// string m_strCity;		//城市
    /// </summary>
    public class BasePlayerInfo
    {
        public uint m_nRoleID;         //角色ID
        public byte m_nSex;            //性别
        public string m_strName;       //角色名字
        public byte m_nVipLev;         //角色vip等级
        public ushort m_nLev;          //等级
        public uint m_nDanceGroupId;
        public string m_strDanceGroupName;
        public string m_strBirthDay;   //生日
        public byte  m_nConstellation;		//星座
        public string m_strCity;		//城市

        /// <summary>
        /// Reads the ten fields in a fixed order that doEncode mirrors field for field, so a field
        /// added to one must be added to the other at the same position.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nRoleID = DataIn.GetUInt();
            m_nSex = DataIn.GetByte();
            m_strName = DataIn.GetPerfixString();
            m_nVipLev = DataIn.GetByte();
            m_nLev = DataIn.GetUShort();
            m_nDanceGroupId = DataIn.GetUInt();
            m_strDanceGroupName = DataIn.GetPerfixString();
            m_strBirthDay = DataIn.GetPerfixString();
            m_nConstellation = DataIn.GetByte();
            m_strCity = DataIn.GetPerfixString();
        }

        public void doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nRoleID);
            DataOut.PutByte(m_nSex);
            DataOut.PutString(m_strName);
            DataOut.PutByte(m_nVipLev);
            DataOut.PutUShort(m_nLev);
            DataOut.PutUInt(m_nDanceGroupId);
            DataOut.PutString(m_strDanceGroupName);
            DataOut.PutString(m_strBirthDay);
            DataOut.PutByte(m_nConstellation);
            DataOut.PutString(m_strCity);
        }
    }

    public class COtherRoleInfo
    {
        /// <summary>
        /// Created along with the object, so doDecode can fill it without a null check.
        /// </summary>
        public BasePlayerInfo basePlayerInfo = new BasePlayerInfo();
        public byte m_nConstellation;
        public byte m_ModelID;
        /// <summary>
        /// The equipment and sprite lists are created once with the object and only appended to, so
        /// decoding twice into one instance keeps the earlier entries. The later lists are replaced
        /// with new ones on every decode.
        /// </summary>
        public List<uint> m_ListEquip = new List<uint>();
        public List<SpriteBase> m_SpriteList = new List<SpriteBase>();
        public int m_nCurLine;
        public UInt32 m_nRoomId;
        public byte m_nRoomState;
        public UInt32 m_nCoupleID;
        public UInt32 m_nCoupleDate;
        public UInt32 m_nMarriageDate;
        public byte m_nCoupleSex;
        public byte m_nUsingStarSkill;
        public string m_strSign;
        public string m_strCoupleName;
        public bool m_bIsOnline;
        public UInt32 m_nPopularity;
        public UInt32 m_nWealth;
        public UInt32 m_nTime;  //玩家的行动状态
        /// <summary>
        /// Null until doDecode runs; afterwards it is a fresh list, empty when the count is zero.
        /// </summary>
        public List<PresentDB> Presents;
        //可能为null
        public List<UInt32> m_listCoupleActions;//情侣套装中个人衣服模型列表
        public List<UInt32> m_listAchievement;//成就模型列表
        public List<UInt16> m_listHandBook;//图鉴里的数据列表

        public void doDecode(NetReadBuffer DataIn)
        {
            basePlayerInfo.doDecode(DataIn);
            // A second constellation byte follows the base block on the wire, separate from
            // basePlayerInfo.m_nConstellation. It must be read here to keep later reads aligned.
            m_nConstellation = DataIn.GetByte();
            m_ModelID = DataIn.GetByte();
            m_nCurLine = DataIn.GetInt();
            m_nRoomId = DataIn.GetUInt();
            m_nRoomState = DataIn.GetByte();
            // Equipment ids arrive as a ushort count followed by that many uints. A count of 0
            // reads nothing more, and the ushort count caps the list at 65535 entries.
            ushort itemCount = DataIn.GetUShort();
            if (itemCount > 0)
            {
                for (ushort i = 0; i < itemCount; i++)
                {
                    uint itemId = DataIn.GetUInt();
                    m_ListEquip.Add(itemId);
                }
            }

            m_nCoupleID = DataIn.GetUInt();
            m_nCoupleDate = DataIn.GetUInt();
            m_nMarriageDate = DataIn.GetUInt();
            m_nCoupleSex = DataIn.GetByte();

            // Each sprite decodes itself from the shared buffer, so the sprite layout decides
            // where the star-skill byte begins.
            ushort spriteCount = DataIn.GetUShort();
            for (int i = 0; i < spriteCount; ++i )
            {
                SpriteBase spriteInfo = new SpriteBase();
                spriteInfo.doDecode(DataIn);
                this.m_SpriteList.Add(spriteInfo);
            }
            m_nUsingStarSkill = DataIn.GetByte();
            m_strSign = DataIn.GetPerfixString();
            m_strCoupleName = DataIn.GetPerfixString();
            m_bIsOnline = DataIn.GetBool();

            m_nPopularity = DataIn.GetUInt();
            m_nWealth = DataIn.GetUInt();
            m_nTime = DataIn.GetUInt();
            // Presents, couple actions, achievements and handbook entries all follow one pattern:
            // a ushort count, then that many items. Handbook items are ushorts; the others are
            // uints.
            Presents = new List<PresentDB>();
            ushort presentcount = DataIn.GetUShort();
            for (int i = 0; i < presentcount; i++)
            {
                PresentDB present = new PresentDB(DataIn);
                Presents.Add(present);
            }
            m_listCoupleActions = new List<UInt32>();
            ushort coupleactioncount = DataIn.GetUShort();
            for (int i = 0; i < coupleactioncount; i++)
            {
                m_listCoupleActions.Add(DataIn.GetUInt());
            }

            m_listAchievement = new List<UInt32>();
            ushort achievementCount = DataIn.GetUShort();
            for (int i = 0; i < achievementCount; i++)
            {
                m_listAchievement.Add(DataIn.GetUInt());
            }

            m_listHandBook = new List<UInt16>();
            ushort handBookCount = DataIn.GetUShort();
            for (int i = 0; i < handBookCount; i++)
            {
                m_listHandBook.Add(DataIn.GetUShort());
            }


        }
    }



    /// <summary>
    /// Holds one present id and its count. It can only be built from a read buffer, which its
    /// constructor advances by two uint reads, id first, then count.
    /// </summary>
    public class PresentDB
    {
        public UInt32 m_nPresentID = 0;
        public UInt32 m_nCount = 0;

        public PresentDB(NetReadBuffer dataIn)
        {
            m_nPresentID = dataIn.GetUInt();
            m_nCount = dataIn.GetUInt();
        }
    }

}
