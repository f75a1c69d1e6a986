/*
 * Decodes two server notifications about a role: its refreshed item list and its changed VIP
 * level. Both messages return false on a null buffer and expose CreateMsg factories. The file also
 * defines SpriteRefreshPoint, a record that decodes a sprite ID, a catch mode and a fighting flag;
 * it has no null check.
 */
using System.Collections.Generic;

using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{                               	
    //MSG_S2C_RefreshItemForOtherNew
    public class GameMsg_S2C_RefreshItemForOther : GameMsgBase
    {
        public uint m_nRoleID;
        public List<uint> m_listItems = new List<uint>();

        public GameMsg_S2C_RefreshItemForOther()
            : base(GameMsgType.MSG_S2C_RefreshItemForOtherNew)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nRoleID = DataIn.GetUInt();
                // A 16-bit count, followed by that many 32-bit item values appended to
                // m_listItems.
                ushort num = DataIn.GetUShort();
                for (int i = 0; i < num; ++i)
                {
                    m_listItems.Add(DataIn.GetUInt());
                }
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RefreshItemForOther();
        }
    }


    //MSG_S2C_NotifyRoleVIPInfoChangedNew
    public class GameMsg_S2C_NotifyRoleVIPInfoChanged : GameMsgBase
    {
        public uint m_nRoleID;
        public byte m_nVIPLevel;

        public GameMsg_S2C_NotifyRoleVIPInfoChanged()
            : base(GameMsgType.MSG_S2C_NotifyRoleVIPInfoChangedNew)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nRoleID = DataIn.GetUInt();
                // The VIP level is a single byte, so its values range from 0 to 255.
                m_nVIPLevel = DataIn.GetByte();
                return true;
            }
            return false;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyRoleVIPInfoChanged();
        }
    }

    public class SpriteRefreshPoint
    {
        public uint m_nSpriteID;
        public ESpriteCatchMode m_nCatchMode;
        public bool m_bFighting;

        public bool doDecode(NetReadBuffer DataIn)
        {
            m_nSpriteID = DataIn.GetUInt();
            // The raw byte is cast straight to ESpriteCatchMode; C# accepts values with no named
            // member, so callers may receive one.
            m_nCatchMode = (ESpriteCatchMode)DataIn.GetByte();
            m_bFighting = DataIn.GetBool();
            return true;
        }
    }
}
