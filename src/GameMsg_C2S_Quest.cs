/*
 * Holds the client-side quest data and the messages that carry it. QuestDataInfo and QuestDayInfo
 * each read themselves from a NetReadBuffer. The list and update responses call their doDecode
 * once per record, in the order the server writes them. The request messages either send nothing
 * or send a single quest ID. Each response's CreateMsg factory is registered by
 * QuestMsgProgresser, which hands decoded responses to its callbacks.
 */
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
    // 每日任务数据
    public class QuestDayInfo
    {
        /// <summary>
        /// Read as a raw 32-bit value and stored without conversion.
        /// </summary>
        public uint m_nUpdateTime = 0;
        public byte m_nFreeNum = 0;         // 剩余免费刷新次数
        public byte m_nRandNum = 0;         // 剩余刷新次数
        public uint m_nActivenessScore = 0;         // 当前活跃度
        /// <summary>
        /// Records are appended by doDecode and never cleared. Each response message creates its
        /// own QuestDayInfo, so one decode fills one list.
        /// </summary>
        public List<uint> m_listRecord = new List<uint>();

        /// <summary>
        /// The layout is 4 + 1 + 1 + 4 bytes of fixed fields, then a 16-bit count and 4 bytes per
        /// record. With 3 records the block is 10 + 2 + 12 = 24 bytes.
        /// </summary>
        public void doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nUpdateTime = DataIn.GetUInt();
            m_nFreeNum = DataIn.GetByte();
            m_nRandNum = DataIn.GetByte();
            m_nActivenessScore = DataIn.GetUInt();

            // The count is read once, in the loop initializer, before any record.
            for (int i = 0, count = DataIn.GetUShort(); i < count; ++i)
                m_listRecord.Add(DataIn.GetUInt());         // 读取任务记录
        }
    }

    // 任务数据DataInfo
    public class QuestDataInfo
    {
        public uint m_nQuestID = 0;
        public eQuestState m_eState = eQuestState.eQuestState_None;
        public uint m_nProgress = 0;

        /// <summary>
        /// Each record is exactly 9 bytes: a 32-bit ID, a one-byte state cast to eQuestState, and a
        /// 32-bit progress. A state byte with no matching enum member is still stored as it is.
        /// </summary>
        public void doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nQuestID = DataIn.GetUInt();
            m_eState = (eQuestState)DataIn.GetByte();
            m_nProgress = DataIn.GetUInt();
        }

        /// <summary>
        /// Copies all three fields from another record, so a list entry can be refreshed in place.
        /// A null argument leaves this record unchanged.
        /// </summary>
        public void Update( QuestDataInfo info)
        {
            if (null == info)
                return ;
            m_nQuestID = info.m_nQuestID;
            m_eState = info.m_eState;
            m_nProgress = info.m_nProgress;
        }
    }

    // MSG_C2S_GetQuestList.
    public class GameMsg_C2S_GetQuestList : GameMsgBase
    {
        public GameMsg_C2S_GetQuestList()
            : base(GameMsgType.MSG_C2S_GetQuestList)
        {
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    // MSG_S2C_GetQuestListRes.
    public class GameMsg_S2C_GetQuestListRes : GameMsgBase
    {
        public List<QuestDataInfo> m_listQuest = new System.Collections.Generic.List<QuestDataInfo>();
        public QuestDayInfo m_questDayInfo = new QuestDayInfo();

        public GameMsg_S2C_GetQuestListRes()
            : base(GameMsgType.MSG_S2C_GetQuestListRes)
	            {
	            }
        
        /// <summary>
        /// The quest records come first, then the day block. The day block must be read last
        /// because it follows the variable-length quest list in the stream. With 2 quests, 2 + 18
        /// bytes are read before QuestDayInfo starts.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            for (int i = 0, count = DataIn.GetUShort(); i < count; ++i)
            {
                QuestDataInfo info = new QuestDataInfo();
                info.doDecode(DataIn);
                m_listQuest.Add(info);
            }
            m_questDayInfo.doDecode(DataIn);

            return true;
        }
        
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetQuestListRes();
        }
    }

    // MSG_S2C_UpdateQuestDayRes.
    public class GameMsg_S2C_UpdateQuestDayRes : GameMsgBase
    {
        /// <summary>
        /// Created with the message, so a handler always sees a non-null object after decode.
        /// </summary>
        public QuestDayInfo m_nDayInfo = new QuestDayInfo();

        public GameMsg_S2C_UpdateQuestDayRes()
            : base(GameMsgType.MSG_S2C_UpdateQuestDayRes)
            {
            }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nDayInfo.doDecode(DataIn);
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_UpdateQuestDayRes();
        }
    }

    // MSG_S2C_UpdateQuestRes.
    public class GameMsg_S2C_UpdateQuestRes : GameMsgBase
    {
        public List<QuestDataInfo> m_listQuest = new System.Collections.Generic.List<QuestDataInfo>();

        public GameMsg_S2C_UpdateQuestRes()
            : base(GameMsgType.MSG_S2C_UpdateQuestRes)
            {
            }

        /// <summary>
        /// Has the same record layout as the full list, but with no day block after it. It carries
        /// only the quests the server chose to resend.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            for (int i = 0, count = DataIn.GetUShort(); i < count; ++i)
            {
                QuestDataInfo info = new QuestDataInfo();
                info.doDecode(DataIn);
                m_listQuest.Add(info);
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_UpdateQuestRes();
        }

    }
    
    // MSG_C2S_SubmitQuest.
    public class GameMsg_C2S_SubmitQuest :GameMsgBase
    {
        /// <summary>
        /// Defaults to 0. The caller must set it after construction and before sending, because the
        /// constructor takes no arguments.
        /// </summary>
        public uint m_nQuestID = 0;
    
        public GameMsg_C2S_SubmitQuest()
            : base(GameMsgType.MSG_C2S_SubmitQuest)
          {
           }
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nQuestID);
	        return true;
        }

    }
    
    // MSG_S2C_SubmitQuestRes.
    public class GameMsg_S2C_SubmitQuestRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;
        public uint m_nQuestID = 0;

        public GameMsg_S2C_SubmitQuestRes()
            : base(GameMsgType.MSG_S2C_SubmitQuestRes)
            {
            }

        /// <summary>
        /// Reads the result code before the quest ID, so the reply names which quest it answers.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nQuestID = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_SubmitQuestRes();
        }

    }
    
    // MSG_C2S_RandQuest.
    public class GameMsg_C2S_RandQuest :GameMsgBase
    {
        public GameMsg_C2S_RandQuest()
            : base(GameMsgType.MSG_C2S_RandQuest)
            {
            }
        /// <summary>
        /// The refresh request carries no fields.
        /// </summary>
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            return true;
        }

    }
    
    // MSG_S2C_RandQuestRes.
    public class GameMsg_S2C_RandQuestRes : GameMsgBase
    {
        public uint m_nMsgCode = 0;

        public GameMsg_S2C_RandQuestRes()
            : base(GameMsgType.MSG_S2C_RandQuestRes)
            {
            }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RandQuestRes();
        }
    }
}
