/*
 * Messages for a daily login activity, with three request and reply pairs: fetch the current
 * state, claim today's reward, and choose an index. The info reply decodes a list of reward items
 * for the next day, the chosen index, today's reward and a flag for whether it was taken. The
 * select reply echoes the chosen index back with a result code.
 */
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
	public class GameMsg_C2S_GetDayLoginInfo : GameMsgBase
	{
        public GameMsg_C2S_GetDayLoginInfo() : base(GameMsgType.MSG_C2S_GetDayLoginInfo)
        {
        }
	}

	public class GameMsg_S2C_GetDayLoginInfoRes : GameMsgBase
	{
        public uint m_nMsgCode;

        public List<RewardItemElem> m_listTomorrow;
        public byte m_nSelectIndex;
        public RewardItemElem m_todayReward;
        public bool m_bGot;

        public static GameMsg_S2C_GetDayLoginInfoRes CreateMsg()
        {
            return new GameMsg_S2C_GetDayLoginInfoRes();
        }

        public GameMsg_S2C_GetDayLoginInfoRes():base(GameMsgType.MSG_S2C_GetDayLoginInfoRes)
        {
        }

        /// <summary>
        /// Fields are read strictly in this order: code, ushort count N, N RewardItemElem records,
        /// a byte select index, one more RewardItemElem for today, then a bool flag. RewardItemElem
        /// decodes itself from the same buffer, so a wrong item count would misplace the index and
        /// every field after it.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            ushort nCount = DataIn.GetUShort();
            m_listTomorrow = new List<RewardItemElem>();
            for (int i = 0; i < nCount; ++i)
            {
                RewardItemElem item = new RewardItemElem();
                item.doDecode(DataIn);
                m_listTomorrow.Add(item);
            }
            m_nSelectIndex = DataIn.GetByte();
            // Today's reward is created here on every decode, so afterwards m_todayReward is not
            // null even when the tomorrow list is empty.
            m_todayReward = new RewardItemElem();
            m_todayReward.doDecode(DataIn);
            m_bGot = DataIn.GetBool();
            return true;
        }
	}
	
	public class GameMsg_C2S_GetDayLoginReward : GameMsgBase
	{
        public GameMsg_C2S_GetDayLoginReward() : base(GameMsgType.MSG_C2S_GetDayLoginReward)
        {
        }
	}
	
	public class GameMsg_S2C_GetDayLoginRewardRes : GameMsgBase
	{
        public uint m_nMsgCode;

        public static GameMsg_S2C_GetDayLoginRewardRes CreateMsg()
        {
            return new GameMsg_S2C_GetDayLoginRewardRes();
        }

        public GameMsg_S2C_GetDayLoginRewardRes():base(GameMsgType.MSG_S2C_GetDayLoginRewardRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
	}

    public class GameMsg_C2S_GetDayLoginSelect : GameMsgBase
	{
        byte m_nSelectIndex;

        public GameMsg_C2S_GetDayLoginSelect(byte selectIndex) : base(GameMsgType.MSG_C2S_GetDayLoginSelect)
        {
            m_nSelectIndex = selectIndex;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // The chosen index travels as one byte, the same width the select reply reads back
            // into m_nSelectIndex.
            DataOut.PutByte(m_nSelectIndex);
            return true;
        }
	}
	
    public class GameMsg_S2C_GetDayLoginSelectRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public byte m_nSelectIndex;

        public static GameMsg_S2C_GetDayLoginSelectRes CreateMsg()
        {
            return new GameMsg_S2C_GetDayLoginSelectRes();
        }

        public GameMsg_S2C_GetDayLoginSelectRes():base(GameMsgType.MSG_S2C_GetDayLoginSelectRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nSelectIndex = DataIn.GetByte();
            return true;
        }
	}
}
