/*
 * Defines the quest and VIP messages the client exchanges with the server, and the processor that
 * routes incoming VIP replies to callbacks. Client-to-server classes override doEncode to write
 * their fields into a NetWriteBuffer. Server-to-client classes override doDecode to read fields
 * back in a fixed order, and each offers a static CreateMsg factory that returns an empty
 * instance. VIPMsgProgresser registers three of those factories with the msgMap of the singleton
 * CGameClient. It also claims message types by their VIP system bits and hands each decoded reply
 * to the matching Action field.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Net.Sockets;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
#region Quest
   //删除随机任务
    public class GameMsg_C2S_DeleteRandQuest : Network.GameMsgBase
    {
        public uint m_nQuestID = 0;

        public GameMsg_C2S_DeleteRandQuest() : base(Network.GameMsgType.MSG_C2S_DeleteRandQuest) { }
        /// <summary>
        /// Writes only the quest ID, with no status or count fields.
        /// </summary>
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nQuestID);
            return true;
        }
    }
    //返回删除状态
    public class GameMsg_S2C_DeleteRandQuestRes : Network.GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public uint m_nQuestID = 0;

        public GameMsg_S2C_DeleteRandQuestRes() : base(Network.GameMsgType.MSG_S2C_DeleteRandQuestRes) { }
        /// <summary>
        /// Reads the status code first and the quest ID second. Both are uint, so a sender that
        /// writes them in the other order would swap the values silently rather than fail.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nQuestID = DataIn.GetUInt();
            return true;
        }
        /// <summary>
        /// Returns a fresh, empty instance for doDecode to fill. Its parameterless shape matches
        /// the MsgMap.MsgConstruct delegate used by the processor below.
        /// </summary>
        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_DeleteRandQuestRes();
        }
    }
    
    //领取任务奖励
    public class GameMsg_C2S_GetQuestReward : Network.GameMsgBase
    {
        public uint m_nActivenessScore = 0;

        public GameMsg_C2S_GetQuestReward() : base(Network.GameMsgType.MSG_C2S_GetQuestReward) { }
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nActivenessScore);
            return true;
        }
    }
    //返回领取任务奖励结果
    public class GameMsg_S2C_GetQuestRewardRes : Network.GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public uint m_nActivenessScore = 0;

        public GameMsg_S2C_GetQuestRewardRes() : base(Network.GameMsgType.MSG_S2C_GetQuestRewardRes) { }
        /// <summary>
        /// Decodes in the same order as the other replies: status code first, then the score.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nActivenessScore = DataIn.GetUInt();
            return true;
        }
        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetQuestRewardRes();
        }
    }
    //执行任务动作
    public class GameMsg_C2S_QuestAction : Network.GameMsgBase
    {
        /// <summary>
        /// Holds a byte rather than an EQuestAction, so callers cast. For example,
        /// (byte)EQuestAction.EQuestAction_UseLBS stores 4, and the default cast of Invalid stores
        /// 0.
        /// </summary>
        public byte m_nQuestAction = (byte)EQuestAction.EQuestAction_Invalid;

        public GameMsg_C2S_QuestAction() : base(Network.GameMsgType.MSG_C2S_QuestAction) { }
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // Only one byte goes out, so EQuestAction values must stay within 0..255.
            DataOut.PutByte(m_nQuestAction);
            return true;
        }
    }
#endregion
#region VIP
    //Vip 信息更新
    public class GameMSG_S2C_UpdateVIPInfo : Network.GameMsgBase
    {
        /// <summary>
        /// Created up front so doDecode can fill it without a null check; each decode overwrites
        /// every field of the same object.
        /// </summary>
        public CVIPUpdateInfo m_VIPInfo = new CVIPUpdateInfo();
        public GameMSG_S2C_UpdateVIPInfo() : base(Network.GameMsgType.MSG_S2C_UpdateVIPInfo) { }
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_VIPInfo.doDecode(DataIn);
            return true;
        }
        static public Network.GameMsgBase CreateMsg()
        {
            return new GameMSG_S2C_UpdateVIPInfo();
        }
    }

    public class CVIPUpdateInfo
    {
        public byte m_nLevel;
        public uint m_nGrowth;
        public uint m_nRewardTime;
        /// <summary>
        /// Stays null until doDecode runs, and doDecode then replaces it with a new list each time.
        /// </summary>
        public List<byte> m_listRecord;

        /// <summary>
        /// Expects a byte level, two uints, then a ushort count followed by exactly that many
        /// bytes. A count of 0 yields an empty list rather than null, and at most 65535 records can
        /// be read.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            m_nLevel = DataIn.GetByte();
            m_nGrowth = DataIn.GetUInt();
            m_nRewardTime = DataIn.GetUInt();
            ushort length = DataIn.GetUShort();
            m_listRecord = new List<byte>();
            for (int i = 0; i < length; i++)
            {
                m_listRecord.Add(DataIn.GetByte());
            }
        }
    }

    //用户请求升级Vip的奖励
    public class GameMSG_C2S_VIPLevelUpReward : Network.GameMsgBase
    {
        private byte m_level;
        /// <summary>
        /// The level is fixed when the message is built, because the field is private and has no
        /// setter.
        /// </summary>
        public GameMSG_C2S_VIPLevelUpReward(byte level) : base(Network.GameMsgType.MSG_C2S_VIPLevelUpReward) { this.m_level = level; }
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // With a null buffer nothing is written, yet the method still returns true.
            if (null != DataOut)
            {
                DataOut.PutByte(m_level);
            }


            return true;
        }
    }

    //返回Vip 升级奖励
    public class GameMsg_S2C_VIPLevelUpRewardResult : Network.GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public byte m_nVipLevel = 0;
        public GameMsg_S2C_VIPLevelUpRewardResult(): base(Network.GameMsgType.MSG_S2C_VIPLevelUpRewardResult){}
        /// <summary>
        /// Reads a uint status and then a single byte for the level, matching the byte the request
        /// sends.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nVipLevel = DataIn.GetByte();

           return true;
        }
        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_VIPLevelUpRewardResult();
        }
    }

    //请求V每日奖励
    public class GameMsg_C2S_GetVIPDailyReward : Network.GameMsgBase
    {
        public GameMsg_C2S_GetVIPDailyReward() : base(Network.GameMsgType.MSG_C2S_GetVIPDailyReward) { }
        /// <summary>
        /// Writes no payload, so the message type alone makes up the request.
        /// </summary>
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            return true;
        }
    }
    //返回V每日奖励
    public class GameMsg_S2C_GetVIPDailyRewardResult : Network.GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public uint m_nLastRewardTime = 0;
        public GameMsg_S2C_GetVIPDailyRewardResult()
            : base(Network.GameMsgType.MSG_S2C_GetVIPDailyRewardResult)
        { 
        }
        
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nLastRewardTime = DataIn.GetUInt();
            return true;
        }
        public static Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetVIPDailyRewardResult();
        }
    }
#endregion
}
namespace UnityGMClient.Network
{
    /// <summary>
    /// Routes the three decoded VIP replies to whichever Action fields callers have set. A reply
    /// whose field is null is dropped without notice.
    /// </summary>
    public class VIPMsgProgresser : IMsgProcesser
    {
        public Action<GameMSG_S2C_UpdateVIPInfo> UpdateVIPInfoHandle;
        public Action<GameMsg_S2C_VIPLevelUpRewardResult> OnLevelUpRewardReturn;
        public Action<GameMsg_S2C_GetVIPDailyRewardResult> OnDailyRewardReturn;
        /// <summary>
        /// Maps each VIP reply type to its factory in the shared msgMap, so a reply of that type
        /// can be built as the matching class.
        /// </summary>
        public void RegMsgConstruct()
        {
            Utility.CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateVIPInfo, new MsgMap.MsgConstruct(GameMSG_S2C_UpdateVIPInfo.CreateMsg));
            Utility.CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_VIPLevelUpRewardResult, new MsgMap.MsgConstruct(GameMsg_S2C_VIPLevelUpRewardResult.CreateMsg));
            Utility.CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetVIPDailyRewardResult, new MsgMap.MsgConstruct(GameMsg_S2C_GetVIPDailyRewardResult.CreateMsg));
        }
        /// <summary>
        /// Masks the 16-bit type down to its system bits and compares them with MSG_TYPE_VIP. Any
        /// type with those bits is claimed, even one that DispatchMsg has no branch for; such a
        /// type then reaches the warning.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            UInt16 type = (UInt16)msgType;
            if ((type & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_VIP)
                return true;
            else return false;

        }
        /// <summary>
        /// Picks a branch by msg.Type and casts with as. If the object is not the expected class,
        /// the callback receives null instead of throwing.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            if (msg.Type == GameMsgType.MSG_S2C_UpdateVIPInfo)
            {
                
                GameMSG_S2C_UpdateVIPInfo NewMsg = msg as GameMSG_S2C_UpdateVIPInfo;
                // 调用消息分发回调
                if (null != UpdateVIPInfoHandle)
                {
                    UpdateVIPInfoHandle(NewMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_VIPLevelUpRewardResult)
            {
                GameMsg_S2C_VIPLevelUpRewardResult NewMsg = msg as GameMsg_S2C_VIPLevelUpRewardResult;
                // 调用消息分发回调
                if (null != OnLevelUpRewardReturn)
                {
                    OnLevelUpRewardReturn(NewMsg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetVIPDailyRewardResult)
            {
                GameMsg_S2C_GetVIPDailyRewardResult NewMsg = msg as GameMsg_S2C_GetVIPDailyRewardResult;
                // 调用消息分发回调
                if (null != OnDailyRewardReturn)
                {
                    OnDailyRewardReturn(NewMsg);
                }
            }
            else
                Utility.CSingleton<Utility.CTrace>.Singleton.warn("TaskMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }

}
