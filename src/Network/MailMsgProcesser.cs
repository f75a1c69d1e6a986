/*
 * Routes mail messages from the network layer to callbacks set by game code. RegMsgConstruct
 * registers a factory for each server-to-client mail type in the client's message map; without it
 * the map holds no constructor for these types. ContainsMsgProcesser reports whether a type's
 * system bits match the mail system. DispatchMsg passes a decoded message to the callback for its
 * type; if that callback is null, the message is dropped without a log entry.
 */
using System;

using UnityGMClient;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class MailMsgProcesser : IMsgProcesser
    {
        /// <summary>
        /// Callbacks receive the message as object, so a handler must cast it back to the concrete
        /// type, for example GameMsg_S2C_Mail_Sync for this one.
        /// </summary>
        public Action<object> onPushMsgMailSyncHandle;
        public Action<object> onPushMsgMailReceiveHandle;
        public Action<object> onMailReadResHandle;
        public Action<object> onMailGetItemResHandle;
        public Action<object> onMailGetAllItemsResHandle;
        public Action<object> onMailDeleteResHandle;

        public void RegMsgConstruct()
        {
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Mail_Sync, GameMsg_S2C_Mail_Sync.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Mail_Receive, GameMsg_S2C_Mail_Receive.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Mail_ReadRes, GameMsg_S2C_Mail_ReadRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Mail_GetItemRes, GameMsg_S2C_Mail_GetItemRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Mail_GetAllItemsRes, GameMsg_S2C_Mail_GetAllItemsRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Mail_DeleteRes, GameMsg_S2C_Mail_DeleteRes.CreateMsg);
        }

        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            ushort usMsgType = (ushort)msgType;
            // Masking keeps only the system bits of the 16-bit type, so the test covers the whole
            // mail range rather than only the six registered types.
            if ((usMsgType & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_MAIL)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Checks the types one by one. A matching type whose callback is null is passed over
        /// silently; the warning is logged only for types outside these six.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            if (msg.Type == GameMsgType.MSG_S2C_Mail_Sync)
            {
                if (onPushMsgMailSyncHandle != null)
                {
                    onPushMsgMailSyncHandle(msg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Mail_Receive)
            {
                if (onPushMsgMailReceiveHandle != null)
                {
                    onPushMsgMailReceiveHandle(msg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Mail_ReadRes)
            {
                if (onMailReadResHandle != null)
                {
                    onMailReadResHandle(msg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Mail_GetItemRes)
            {
                if (onMailGetItemResHandle != null)
                {
                    onMailGetItemResHandle(msg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Mail_GetAllItemsRes)
            {
                if (onMailGetAllItemsResHandle != null)
                {
                    onMailGetAllItemsResHandle(msg);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Mail_DeleteRes)
            {
                if (onMailDeleteResHandle != null)
                {
                    onMailDeleteResHandle(msg);
                }
            }
            else
                CSingleton<CTrace>.Singleton.warn("MailMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
