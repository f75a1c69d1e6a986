/*
 * Holds the charge messages. There is a bodiless request for charge info and its reply, which
 * decodes a list of charge ids and three flags. There is a bodiless request to claim the
 * first-charge reward and a reply carrying a uint code. There is also a server push for a
 * completed charge. Each server message has CreateMsg so the receiver can create it and then call
 * doDecode.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 客户端请求充值信息
    /// </summary>
    public class GameMsg_C2S_GetChargeInfo : GameMsgBase
    {
        public GameMsg_C2S_GetChargeInfo()
            : base(GameMsgType.MSG_C2S_GetChargeInfo)
        {
            
        }
    }

    /// <summary>
    /// 服务器返回充值信息
    /// </summary>
    public class GameMsg_S2C_GetChargeInfoRes : GameMsgBase
    {
        /// <summary>
        /// This list is null until doDecode runs, and a new list replaces it on each decode.
        /// </summary>
        public List<ushort> m_listChargeID;
        public bool m_bCanGetFirstChargeReward;
        public bool m_bHasCardCharged;
        public bool m_bHasCharged;

        static public  GameMsg_S2C_GetChargeInfoRes  CreateMsg() { return new GameMsg_S2C_GetChargeInfoRes (); }
        
        public GameMsg_S2C_GetChargeInfoRes()
            : base(GameMsgType.MSG_S2C_GetChargeInfoRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // 充值ID列表
            ushort nSize = DataIn.GetUShort();
            // A count of 0 leaves an empty list rather than null. For a count of 2, exactly two
            // ushort ids are read before the flags.
            m_listChargeID = new List<ushort>();
            for (int i = 0; i < nSize; ++i)
            {
                ushort nChargeID = DataIn.GetUShort();
                m_listChargeID.Add(nChargeID);
            }

            //是否可以领取首次充值奖励
            m_bCanGetFirstChargeReward = DataIn.GetBool();

            //是否已经有月卡了
            m_bHasCardCharged = DataIn.GetBool();
            // The three bools are read in this fixed order after the id list: first-charge reward
            // available, card charged, then charged at all.
            m_bHasCharged = DataIn.GetBool();
            return true;
        }

    }

    /// <summary>
    /// 领取首次充值奖励
    /// </summary>
    public class GameMsg_C2S_GetFirstChargeReward : GameMsgBase
    {
        public GameMsg_C2S_GetFirstChargeReward()
            : base(GameMsgType.MSG_C2S_GetFirstChargeReward)
        {
        }

    }

    /// <summary>
    /// 服务器返回领取结果
    /// </summary>
    public class GameMsg_S2C_GetFirstChargeRewardRes : GameMsgBase
    {
        /// <summary>
        /// A code returned by the server for the claim. No value of it is interpreted here.
        /// </summary>
        public uint m_nMsgCode;
        static public GameMsg_S2C_GetFirstChargeRewardRes CreateMsg() { return new GameMsg_S2C_GetFirstChargeRewardRes(); }
        public GameMsg_S2C_GetFirstChargeRewardRes() : base(GameMsgType.MSG_S2C_GetFirstChargeRewardRes) { } 

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }

    /// <summary>
    /// 玩家充值了
    /// </summary>
    public class GameMsg_S2C_UpdateCharge : GameMsgBase
    {
        public uint m_nMsgCode;

        public ushort m_nChargeID;

        public bool m_bCanGetFirstChargeReward;

        public string m_strOrderId;
        public uint m_nGetGem;
        public string m_nPaymentType;

        static public GameMsg_S2C_UpdateCharge CreateMsg() { return new GameMsg_S2C_UpdateCharge(); }
        public GameMsg_S2C_UpdateCharge() : base(GameMsgType.MSG_S2C_UpdateCharge) { }

        /// <summary>
        /// The push is read in this order: code, charge id, first-reward flag, order id, gem count,
        /// then payment type. Every field depends on the reads before it.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nChargeID = DataIn.GetUShort();
            m_bCanGetFirstChargeReward = DataIn.GetBool();

            // The order id and the payment type are read as UTF-8 strings. The payment type is
            // kept as a string despite its m_n prefix.
            m_strOrderId = DataIn.GetUTF8String();
            m_nGetGem = DataIn.GetUInt();
            m_nPaymentType = DataIn.GetUTF8String();
            return true;
        }
    }

}
