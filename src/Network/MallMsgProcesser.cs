/*
 * Routes mall messages. It registers factories for the three server-to-client mall types,
 * recognises mall traffic by its system bits, and forwards each decoded message to the callback
 * chosen for its type.
 */
using System;

using UnityGMClient;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class MallMsgProcesser : IMsgProcesser
    {
        public Action<object> onPushMsgMallSyncHandle;
        public Action<object> onMallBuyResHandle;
        public Action<object> onMallSendResHandle;

        public void RegMsgConstruct()
        {
            // The map is fetched once from the client singleton and reused for all three
            // registrations.
            MsgMap map = CSingleton<CGameClient>.Singleton.msgMap;
            map.AddMsgConstructer(GameMsgType.MSG_S2C_Mall_Sync, GameMsg_S2C_Mall_Sync.CreateMsg);
            map.AddMsgConstructer(GameMsgType.MSG_S2C_Mall_BuyRes, GameMsg_S2C_Mall_BuyRes.CreateMsg);
            map.AddMsgConstructer(GameMsgType.MSG_S2C_Mall_SendRes, GameMsg_S2C_Mall_SendRes.CreateMsg);
        }

        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // The same mask test as the mail processor, compared against the mall system value.
            return (((ushort)msgType) & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_MALL;
        }

        public void DispatchMsg(GameMsgBase msg)
        {
            Action<object> handler;
            switch (msg.Type)
            {
                case GameMsgType.MSG_S2C_Mall_Sync:
                    handler = onPushMsgMallSyncHandle;
                    break;
                case GameMsgType.MSG_S2C_Mall_BuyRes:
                    handler = onMallBuyResHandle;
                    break;
                case GameMsgType.MSG_S2C_Mall_SendRes:
                    handler = onMallSendResHandle;
                    break;
                default:
                    CSingleton<CTrace>.Singleton.warn("MallMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
                    // Returning here skips the null check below: unknown types are logged, while
                    // known types with no callback are ignored.
                    return;
            }

            if (handler != null)
            {
                handler(msg);
            }
        }
    }
}
