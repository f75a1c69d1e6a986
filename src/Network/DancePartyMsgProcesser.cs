/*
 * Routes dance party messages between the network layer and game code. RegMsgConstruct must run
 * before packets arrive, so the shared message map can turn each server dance party type into its
 * message class. ContainsMsgProcesser claims any type whose system bits mark it as dance party.
 * DispatchMsg then casts the decoded message and hands it to the matching public delegate the
 * caller assigned. If a delegate is left null, its message is dropped silently, while types with
 * no branch are logged as a warning.
 */
using System;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    /// <summary>
    /// 舞会消息处理
    /// </summary>
    public class DancePartyMsgProcesser : IMsgProcesser
    {
        /// <summary>
        /// These three handlers receive the info, retain-grade and upgrade messages; each is
        /// optional and is checked for null before use.
        /// </summary>
        public CClientCore.PushMsgDancePartyInfo onPushMsgDancePartyInfo;
        public CClientCore.PushMsgRetainDanceGrade onPushMsgRetainDanceGrade;
        public CClientCore.PushMsgUpgradeDanceGrade onPushMsgUpgradeDanceGrade;
        /// <summary>
        /// Reply callbacks, one per result message; assign them before sending the matching
        /// request, or the reply is ignored.
        /// </summary>
        public CClientCore.MsgCallbackRetainDanceGradeRes callbackRetainDanceGradeRes;
        public CClientCore.MsgCallbackOpenDancePartyTreasure callbackOpenDancePartyTreasure;
        public CClientCore.MsgCallbackRefreshExchangeRes callbackRefreshExchangeRes;
        public CClientCore.MsgCallbackExchangeGoodRes callbackExchangeGoodRes;
        public CClientCore.MsgCallbackUnlockExchangeGoodRes callbackUnlockExchangeGoodRes;

        /// <summary>
        /// 注册网络包构造方法
        /// </summary>
        public void RegMsgConstruct()
        {
            // Each call maps a server message type to the static CreateMsg that builds an empty
            // instance for decoding; a type missing here has no constructor in the map.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetDancePartyInfo, new MsgMap.MsgConstruct(GameMsg_S2C_GetDancePartyInfo.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RetainDanceGrade, new MsgMap.MsgConstruct(GameMsg_S2C_RetainDanceGrade.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RetainDanceGradeRes, new MsgMap.MsgConstruct(GameMsg_S2C_RetainDanceGradeRes.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_OpenDancePartyTreasure, new MsgMap.MsgConstruct(GameMsg_S2C_OpenDancePartyTreasure.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpgradeDanceGrade, new MsgMap.MsgConstruct(MSG_S2C_UpgradeDanceGrade.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RefreshDancePartyExchangeList, new MsgMap.MsgConstruct(GameMsg_S2C_RefreshDancePartyExchangeList.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_ExchangeDancePartyExchangeID, new MsgMap.MsgConstruct(GameMsg_S2C_ExchangeDancePartyExchangeID.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UnlockDancePartyExchangeID, new MsgMap.MsgConstruct(GameMsg_S2C_UnlockDancePartyExchangeID.CreateMsg));
        }

        /// <summary>
        /// 判断消息格式是否在本消息处理对象中
        /// </summary>
        /// <param name="msgType"></param>
        /// <returns></returns>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // The enum value is narrowed to 16 bits and masked with MSG_SYSTEM_MASK, and the
            // remaining system bits must equal MSG_TYPE_DANCEPARTY for this processor to claim the
            // message.
            UInt16 nTypeV = (UInt16)msgType;
            if ((nTypeV & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_DANCEPARTY)
                return true;
            return false;
        }

        /// <summary>
        /// 消息包分发
        /// </summary>
        /// <param name="msg"></param>
        public void DispatchMsg(GameMsgBase msg)
        {
            // Each branch tests msg.Type and converts with as, which yields null if the object is
            // not that class, and the handler receives that result unchecked. Any type claimed by
            // ContainsMsgProcesser that has no branch falls to the final else and is logged as
            // ignored.
            if (msg.Type == GameMsgType.MSG_S2C_GetDancePartyInfo)                 //舞会信息返回
            {
                GameMsg_S2C_GetDancePartyInfo info = msg as GameMsg_S2C_GetDancePartyInfo;
                // If no handler is assigned, the message is dropped without a log entry.
                if (null != onPushMsgDancePartyInfo)
                    onPushMsgDancePartyInfo(info);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_RetainDanceGrade)        //推送维持当前舞会等级
            {
                // The retain-grade push carries no fields, so the handler gets only the signal.
                GameMsg_S2C_RetainDanceGrade retainDanceGrade = msg as GameMsg_S2C_RetainDanceGrade;
                if (null != onPushMsgRetainDanceGrade)
                    onPushMsgRetainDanceGrade(retainDanceGrade);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_RetainDanceGradeRes)        //回应维持当前舞会等级结果
            {
                GameMsg_S2C_RetainDanceGradeRes retainDanceGradeRes = msg as GameMsg_S2C_RetainDanceGradeRes;
                if (null != callbackRetainDanceGradeRes)
                    callbackRetainDanceGradeRes(retainDanceGradeRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_OpenDancePartyTreasure)        //请求打开宝箱结果
            {
                // Delivered whatever the result byte is, so the handler must check m_nResult
                // before reading rewards.
                GameMsg_S2C_OpenDancePartyTreasure openDancePartyTreasureRes = msg as GameMsg_S2C_OpenDancePartyTreasure;
                if (null != callbackOpenDancePartyTreasure)
                    callbackOpenDancePartyTreasure(openDancePartyTreasureRes);
            }else if (msg.Type == GameMsgType.MSG_S2C_UpgradeDanceGrade)        //推送舞会等级提升
            {
                // The upgrade push has no result code, so its reward list is always decoded.
                MSG_S2C_UpgradeDanceGrade upgradeDanceGrade = msg as MSG_S2C_UpgradeDanceGrade;
                if (null != onPushMsgUpgradeDanceGrade)
                    onPushMsgUpgradeDanceGrade(upgradeDanceGrade);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_RefreshDancePartyExchangeList)        //请求刷新商店结果
            {
                GameMsg_S2C_RefreshDancePartyExchangeList refreshExchangeRes = msg as GameMsg_S2C_RefreshDancePartyExchangeList;
                if (null != callbackRefreshExchangeRes)
                    callbackRefreshExchangeRes(refreshExchangeRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_ExchangeDancePartyExchangeID)        //请求兑换商品
            {
                // Exchange replies follow the same pattern, and m_listItem is filled only when the
                // result is 0.
                GameMsg_S2C_ExchangeDancePartyExchangeID exchangeGoodRes = msg as GameMsg_S2C_ExchangeDancePartyExchangeID;
                if (null != callbackExchangeGoodRes)
                    callbackExchangeGoodRes(exchangeGoodRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_UnlockDancePartyExchangeID)        //解锁兑换商品
            {
                // Unlock replies carry no item list, only the ID, result code and text.
                GameMsg_S2C_UnlockDancePartyExchangeID unlockExchangeGoodRes = msg as GameMsg_S2C_UnlockDancePartyExchangeID;
                if (null != callbackUnlockExchangeGoodRes)
                    callbackUnlockExchangeGoodRes(unlockExchangeGoodRes);
            }
            else CSingleton<CTrace>.Singleton.warn("DancePartyMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
