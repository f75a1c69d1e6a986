/*
 * Defines the check-in messages: an info push, a daily check-in request and result, a fill-in
 * request and result, and a cumulative reward request and result. Of the requests, only the
 * fill-in carries a payload, a ushort day count. Each result decoder reads a uint message code
 * first and reads reward data only when that code is 0; with any other code the reward field stays
 * null. The result decoders return false on a null buffer and true otherwise.
 */
using System.Collections.Generic;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_GetCheckInInfo : Network.GameMsgBase
    {
        public byte m_nCheckInCount = 0;             //本月已经签到的次数 
        public byte m_nRenewCount = 0;               //本月已经补签的次数 
        public byte m_nCanRenewCount = 0;            //本月还可以补签的次数 
        public bool m_bCheckIn = false;             //今天是否已签到, true为已签到，false为未签到
        public byte m_nTargetCount = 0;              // 可领取累积签到奖励的领取次数;
        public GameMsg_S2C_GetCheckInInfo()
            : base(Network.GameMsgType.MSG_S2C_GetCheckInInfo)
        {

        }

        /// <summary>
        /// The five single-byte fields are read in declaration order, with the bool in the fourth
        /// position.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nCheckInCount = DataIn.GetByte();
                m_nRenewCount = DataIn.GetByte();
                m_nCanRenewCount = DataIn.GetByte();
                m_bCheckIn = DataIn.GetBool();
                m_nTargetCount = DataIn.GetByte();
                return true;
            }
            return false;
        }

        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetCheckInInfo();
        }
    }

    public class GameMsg_C2S_CheckIn : Network.GameMsgBase
    {
        public GameMsg_C2S_CheckIn()
            : base(Network.GameMsgType.MSG_C2S_CheckIn_Act)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    public class GameMsg_S2C_CheckIn : Network.GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public RewardItemElem m_ItemReward = null;
        public GameMsg_S2C_CheckIn()
            : base(Network.GameMsgType.MSG_S2C_CheckIn_ActRes)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nMsgCode = DataIn.GetUInt();
                // Only a code of 0 is followed by one reward item. Any other code leaves
                // m_ItemReward null, so a consumer has to check for null before using it.
                if (m_nMsgCode == 0)
                {
                    m_ItemReward = new RewardItemElem();
                    m_ItemReward.doDecode(DataIn);
                }
                return true;
            }

            return false;
        }

        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_CheckIn();
        }
    }

    public class GameMsg_C2S_FillCheckIn : Network.GameMsgBase
    {
        public ushort m_nCount = 0;        //要补签的天数 1～n
        public GameMsg_C2S_FillCheckIn()
            : base(Network.GameMsgType.MSG_C2S_CheckIn_Renew)
        {

        }

        /// <summary>
        /// The count is written as a ushort exactly as given. This method does not check it against
        /// any range.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nCount);
            return true;
        }
    }

    public class GameMsg_S2C_FillCheckIn : Network.GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public List<RewardItemElem> m_ItemReward = null;

        public GameMsg_S2C_FillCheckIn()
            : base(Network.GameMsgType.MSG_S2C_CheckIn_RenewRes)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nMsgCode = DataIn.GetUInt();
                // The list is built only for code 0. For example, code 0 with a count of 2 reads
                // two RewardItemElem entries one after another. Any other code leaves the list
                // null rather than empty.
                if (m_nMsgCode == 0)
                {
                    m_ItemReward = new List<RewardItemElem>();
                    ushort num = DataIn.GetUShort();
                    for (int i = 0; i < num; i++)
                    {
                        RewardItemElem elem = new RewardItemElem();
                        elem.doDecode(DataIn);
                        m_ItemReward.Add(elem);
                    }
                }
                return true;
            }
            return false;
        }

        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_FillCheckIn();
        }
    }

    public class GameMsg_C2S_CheckIn_Reward : Network.GameMsgBase
    {
        public GameMsg_C2S_CheckIn_Reward()
            : base(Network.GameMsgType.MSG_C2S_CheckIn_GetTargetReward)
        {

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    public class GameMsg_S2C_CheckIn_Reward : Network.GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public List<RewardItemElem> m_ItemReward = null;
        public GameMsg_S2C_CheckIn_Reward()
            : base(Network.GameMsgType.MSG_S2C_CheckIn_GetTargetRewardRes)
        {

        }

        /// <summary>
        /// The layout matches the fill-in result: a code, then, when the code is 0, a ushort count
        /// and that many items. A null list means a nonzero code, while an empty list means code 0
        /// with a count of 0.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nMsgCode = DataIn.GetUInt();
                if (m_nMsgCode == 0)
                {
                    m_ItemReward = new List<RewardItemElem>();
                    ushort num = DataIn.GetUShort();
                    for (int i = 0; i < num; i++)
                    {
                        RewardItemElem elem = new RewardItemElem();
                        elem.doDecode(DataIn);
                        m_ItemReward.Add(elem);
                    }
                }
                return true;
            }
            return false;
        }

        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_CheckIn_Reward();
        }
    }
}
