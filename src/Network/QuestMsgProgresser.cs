/*
 * Routes decoded quest responses to callbacks that the caller assigns. RegMsgConstruct binds seven
 * response types to their CreateMsg factories in the msgMap of the shared CGameClient singleton.
 * ContainsMsgProcesser claims a message when its type falls in the quest group. DispatchMsg then
 * selects the callback by exact message type and calls it with the message cast to its concrete
 * class.
 */
using System;
using UnityGMClient.Network.Utility;


namespace UnityGMClient.Network
{
    // 任务消息处理器
    public class QuestMsgProgresser : IMsgProcesser
    {
        /// <summary>
        /// Every callback starts as null. A response whose callback is unassigned is dropped
        /// without any warning.
        /// </summary>
        public CClientCore.PushMsgQuestList pushMsgQuestList = null;
        public CClientCore.PushMsgUpdateQuestDay pushMsgUpdateQuestDay = null;
        public CClientCore.PushMsgUpdateQuestRes pushMsgUpdateQuestRes = null;
        public CClientCore.MsgCallbackSubmitQuest submitQuest = null;
        public CClientCore.MsgCallbackRandQuest randQuest = null;
        public CClientCore.MsgCallbackDeleteRandQuestRes deleteRandQuest = null;
        public CClientCore.MsgCallbackGetQuestRewardRes getQuestRewardRes = null;

        public void RegMsgConstruct()
        {
            // Each call pairs a response type with a factory that returns an empty message of that
            // class, ready for doDecode.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetQuestListRes, GameMsg_S2C_GetQuestListRes.CreateMsg);	
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateQuestDayRes, GameMsg_S2C_UpdateQuestDayRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateQuestRes, GameMsg_S2C_UpdateQuestRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SubmitQuestRes, GameMsg_S2C_SubmitQuestRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RandQuestRes, GameMsg_S2C_RandQuestRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_DeleteRandQuestRes, GameMsg_S2C_DeleteRandQuestRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetQuestRewardRes, GameMsg_S2C_GetQuestRewardRes.CreateMsg);
        }

        /// <summary>
        /// The type is treated as a 16-bit value, and only the bits selected by MSG_SYSTEM_MASK are
        /// compared with the quest group. Any type in the group, including one DispatchMsg does not
        /// handle, is claimed here.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            ushort MsgCore = (ushort)msgType;
            if ((MsgCore & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_QUEST)
            {
                return true;
            }

            return false;
        }
  
        /// <summary>
        /// Every comparison is on msg.Type, so the order of the branches does not change the
        /// result.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            if(msg.Type == GameMsgType.MSG_S2C_GetQuestListRes)
	        {
                // The as cast gives null rather than an exception if the object is not of this
                // class, so a callback could receive null.
                GameMsg_S2C_GetQuestListRes msgCore = msg as GameMsg_S2C_GetQuestListRes;
                if (null != pushMsgQuestList)
                    pushMsgQuestList(msgCore);
	        }
	        else if( msg.Type == GameMsgType.MSG_S2C_UpdateQuestDayRes )
	        {
                GameMsg_S2C_UpdateQuestDayRes msgCore = msg as GameMsg_S2C_UpdateQuestDayRes;
                if (null != pushMsgUpdateQuestDay)
                    pushMsgUpdateQuestDay(msgCore);
	        }
	        else if( msg.Type == GameMsgType.MSG_S2C_UpdateQuestRes )
	        {
                GameMsg_S2C_UpdateQuestRes msgCore = msg as GameMsg_S2C_UpdateQuestRes;
                if (null != pushMsgUpdateQuestRes)
                    pushMsgUpdateQuestRes(msgCore);
	        }
	        else if( msg.Type == GameMsgType.MSG_S2C_SubmitQuestRes )
	        {
                GameMsg_S2C_SubmitQuestRes msgCore = msg as GameMsg_S2C_SubmitQuestRes;
                if (null != submitQuest)
                    submitQuest(msgCore);
	        }
	        else if( msg.Type == GameMsgType.MSG_S2C_RandQuestRes )
	        {
                GameMsg_S2C_RandQuestRes msgCore = msg as GameMsg_S2C_RandQuestRes;
                if(null != randQuest)
                    randQuest(msgCore);
	        }
	        else if( msg.Type == GameMsgType.MSG_S2C_DeleteRandQuestRes )
	        {
                GameMsg_S2C_DeleteRandQuestRes msgCore = msg as GameMsg_S2C_DeleteRandQuestRes;
                if (null != deleteRandQuest)
                    deleteRandQuest(msgCore);
	        }
	        else if( msg.Type == GameMsgType.MSG_S2C_GetQuestRewardRes )
	        {
                GameMsg_S2C_GetQuestRewardRes msgCore = msg as GameMsg_S2C_GetQuestRewardRes;
                if (null != getQuestRewardRes)
                    getQuestRewardRes(msgCore);
	        }
            else
                CSingleton<CTrace>.Singleton.warn("QuestMsgProgresser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
