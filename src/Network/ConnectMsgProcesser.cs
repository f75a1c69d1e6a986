/*
 * Routes system-category messages, connect and disconnect, to the callbacks held in its public
 * fields. RegMsgConstruct registers nothing, so this class adds no constructors to msgMap.
 */
using System;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class ConnectMsgProcesser : IMsgProcesser
    {
        public CClientCore.MsgCallbackConnect connectCallback;
        public CClientCore.MsgCallbackDisconnect disconnectCallback;
        public void RegMsgConstruct()
        {
        }
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            ushort nMainType = (ushort)msgType;
            if ((nMainType & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_SYSTEM) return true;
            else return false;
        }
        public void DispatchMsg(GameMsgBase msg)
        {
            // The as casts give null when the object is not the expected class, and the callback
            // is then called with null; other system types only log a warning.
            if (msg.Type == GameMsgType.MSG_SYSTEM_Connect)
            {
                GameMsg_Connect ret = msg as GameMsg_Connect;
                if (connectCallback != null)
                    connectCallback(ret);
            }
            else if (msg.Type == GameMsgType.MSG_SYSTEM_Disconnect)
            {
                GameMsg_Disconnect ret = msg as GameMsg_Disconnect;
                if (disconnectCallback != null)
                    disconnectCallback(ret);
            }
            else CSingleton<CTrace>.Singleton.warn("ConnectMsgProcesser ingore msg , msg type = {0}", msg.Type.ToString());
        }
    }
}
