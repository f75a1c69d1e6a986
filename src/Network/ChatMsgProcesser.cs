/*
 * Routes incoming chat messages to callbacks set by the owner. RegMsgConstruct registers a builder
 * for each of the four chat reply types with the shared message map on the CGameClient singleton.
 * ContainsMsgProcesser claims any type whose system bits mark it as chat. DispatchMsg then casts
 * the decoded message and calls the matching callback when one is assigned. A message whose
 * callback is null is dropped without notice, and a chat type with no branch is logged as a
 * warning.
 */
using UnityGMClient;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class ChatMsgProcesser : IMsgProcesser
    {
        #region 回调

		/// <summary>
		/// The callback fields are public delegates that stay null until assigned. DispatchMsg
		/// skips any that are null.
		/// </summary>
		public CClientCore.MsgCallbackChatHandle onChatCallBack;

		public CClientCore.PushMsgChatPrivToSelfHandle onChatPrivToSelfCallback;

		public CClientCore.PushMsgChatAutoSpeechRes onChatAutoSpeechResCallback;

		public CClientCore.PushMsgSyncAutoChatInfo onSyncAutoChatInfoCallback;

        #endregion

        public void RegMsgConstruct()
        {
            // Each entry pairs a message type with the static CreateMsg that produces an empty
            // instance for decoding.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CHAT, new MsgMap.MsgConstruct(GameMsg_S2C_Chat.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CHAT_PRIVTOSELF, new MsgMap.MsgConstruct(GameMsg_S2C_Chat_PrivateSelf.CreateMsg));

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SyncAutoChatInfo, new MsgMap.MsgConstruct(GameMsg_S2C_SyncAutoChatInfo.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_AutoChatResponse, new MsgMap.MsgConstruct(GameMsg_S2C_AutoSpeechResponse.CreateMsg));
        }

        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            ushort cmdMsgType = (ushort)msgType;
            // The mask keeps only the category bits, so every type in the chat category matches.
            // That includes types DispatchMsg has no branch for, which end in its warning.
            if ((cmdMsgType & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_CHAT)
                return true;
            else
                return false;
        }

        public void DispatchMsg(GameMsgBase msg)
        {
            // Each branch tests msg.Type and then casts. This relies on RegMsgConstruct having
            // paired each type with its own class.
            if (msg.Type == GameMsgType.MSG_S2C_CHAT)
            {
                GameMsg_S2C_Chat chat = msg as GameMsg_S2C_Chat;

                if (null != onChatCallBack) onChatCallBack(chat);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_CHAT_PRIVTOSELF)
            {
                GameMsg_S2C_Chat_PrivateSelf chat = msg as GameMsg_S2C_Chat_PrivateSelf;

                if (null != onChatPrivToSelfCallback) onChatPrivToSelfCallback(chat);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SyncAutoChatInfo)
            {
                GameMsg_S2C_SyncAutoChatInfo chat = msg as GameMsg_S2C_SyncAutoChatInfo;

                if (null != onSyncAutoChatInfoCallback) onSyncAutoChatInfoCallback(chat);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_AutoChatResponse)
            {
                GameMsg_S2C_AutoSpeechResponse chat = msg as GameMsg_S2C_AutoSpeechResponse;

                if (null != onChatAutoSpeechResCallback) onChatAutoSpeechResCallback(chat);
            }
            else
                CSingleton<CTrace>.Singleton.warn("ChatMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
