/*
 * Routes decoded star-sign responses to handlers that the caller assigns. RegMsgConstruct adds the
 * four response factories to the msgMap of the CGameClient singleton. ContainsMsgProcesser claims
 * types whose group bits equal the star-sign group. DispatchMsg picks the handler by exact type
 * and passes it the message cast to its class.
 */
using System;
using UnityGMClient.Network.Utility;


namespace UnityGMClient.Network
{
    // StarSign消息处理器
    public class StarSignMsgProcesser : IMsgProcesser
    {
        /// <summary>
        /// The four handlers start as null. An unassigned handler means its response is silently
        /// discarded.
        /// </summary>
        public CClientCore.PushMsgGetStarSignInfoHandle onPushMsgGetStarSignInfo = null;
        public CClientCore.MsgCallbackChangeStarSignHandle onChangeStarSignCallback = null;
        public CClientCore.MsgCallbackInjectStarSandHandle onInjectStarSandCallback = null;
        public CClientCore.MsgCallbackChartCallHandle onChartCallCallback = null;

        public void RegMsgConstruct()
        {
            // Maps each star-sign response type to its parameterless factory, so the incoming body
            // can be decoded into that class.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_StarSign_SyncInfo, GameMsg_S2C_StarSign_SyncInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_StarSign_SwitchRes, GameMsg_S2C_StarSign_SwitchRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_StarSign_InjectSandRes, GameMsg_S2C_StarSign_InjectSandRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_StarSign_OpenChartRes, GameMsg_S2C_StarSign_OpenChartRes.CreateMsg);
        }

        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            ushort MsgCore = (ushort)msgType;
            // Only the group bits selected by MSG_SYSTEM_MASK are compared, so request types in
            // the same group also match.
            if ((MsgCore & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_STARSIGN)
            {
                return true;
            }

            return false;
        }

        public void DispatchMsg(GameMsgBase msg)
        {
            if (msg.Type == GameMsgType.MSG_S2C_StarSign_SyncInfo)
            {
                // The as cast yields null instead of throwing if the object is of another class.
                GameMsg_S2C_StarSign_SyncInfo msgCore = msg as GameMsg_S2C_StarSign_SyncInfo;
                if (null != onPushMsgGetStarSignInfo)
                {
                    onPushMsgGetStarSignInfo(msgCore);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_StarSign_SwitchRes)
            {
                GameMsg_S2C_StarSign_SwitchRes msgCore = msg as GameMsg_S2C_StarSign_SwitchRes;
                if (null != onChangeStarSignCallback)
                {
                    onChangeStarSignCallback(msgCore);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_StarSign_InjectSandRes)
            {
                // Handed over whatever its result code is. On failure its record and reward list
                // are null.
                GameMsg_S2C_StarSign_InjectSandRes msgCore = msg as GameMsg_S2C_StarSign_InjectSandRes;
                if (null != onInjectStarSandCallback)
                {
                    onInjectStarSandCallback(msgCore);
                }

            }
            else if (msg.Type == GameMsgType.MSG_S2C_StarSign_OpenChartRes)
            {
                GameMsg_S2C_StarSign_OpenChartRes msgCore = msg as GameMsg_S2C_StarSign_OpenChartRes;
                if (null != onChartCallCallback)
                {
                    onChartCallCallback(msgCore);
                }
            }
            else
                CSingleton<CTrace>.Singleton.warn("StarSignMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
