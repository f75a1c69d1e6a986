/*
 * Handles account-category messages. RegMsgConstruct registers factories for five server replies
 * in the CGameClient singleton's msgMap. ContainsMsgProcesser accepts types whose masked category
 * is MSG_TYPE_ACCOUNT, and DispatchMsg casts each message to its concrete class before calling the
 * matching typed callback. A null callback drops the message without logging.
 */
using System;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class LoginMsgProcesser: IMsgProcesser
    {
        /// <summary>
        /// Unlike the item processor, these callbacks are typed, so DispatchMsg does the cast; an
        /// object of the wrong class reaches the callback as null through as.
        /// </summary>
        public CClientCore.MsgCallbackAccountS2CLoginResult loginResultCallback;
        public CClientCore.MsgCallbackAccountS2CCreateAccountReslut createAccountResultCallback;
        public CClientCore.PushMsgLoginHeartBeatRequest pushMsgHeartBeatRequest;
        public Action<GameMsg_Account_S2C_GetGameServersInfoRes> OnGetServersInfoRet ;
        public Action<GameMsg_S2C_CheckChargeRes> OnCheckChargeRes ;
        public void RegMsgConstruct()
        {
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_ACCOUNT_LoginResult, GameMsg_S2C_LoginResult.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_ACCOUNT_CreateAccountResult, GameMsg_S2C_CreateAccountResult.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_ACCOUNT_HeartBeatRequest, GameMsg_HeartBeatRequest.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_Account_S2C_GetGameServersInfoRes, GameMsg_Account_S2C_GetGameServersInfoRes.CreateMsg );
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_ACCOUNT_S2C_CheckChargeRes, GameMsg_S2C_CheckChargeRes.CreateMsg );
        }
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // Same mask test as the other processors but with the account constant, so each of the
            // three processors claims a different category.
            ushort nMainType = (ushort)msgType;
            if ((nMainType & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_ACCOUNT) return true;
            else return false;
        }
        public void DispatchMsg(GameMsgBase msg)
        {
            if (msg.Type == GameMsgType.MSG_ACCOUNT_LoginResult)
            {
                GameMsg_S2C_LoginResult ret = msg as GameMsg_S2C_LoginResult;
                if (loginResultCallback != null)
                    loginResultCallback(ret);
            }
            else if (msg.Type == GameMsgType.MSG_ACCOUNT_CreateAccountResult)
            {
                GameMsg_S2C_CreateAccountResult ret = msg as GameMsg_S2C_CreateAccountResult;
                if (createAccountResultCallback != null)
                    createAccountResultCallback(ret);
            }
            else if (msg.Type == GameMsgType.MSG_ACCOUNT_HeartBeatRequest)
            {
                // The server's heartbeat request is only forwarded to pushMsgHeartBeatRequest;
                // this class sends nothing back itself.
                GameMsg_HeartBeatRequest ret = msg as GameMsg_HeartBeatRequest;
                if (pushMsgHeartBeatRequest != null)
                    pushMsgHeartBeatRequest(ret);
            }
            else if(msg.Type == GameMsgType.MSG_Account_S2C_GetGameServersInfoRes )
            {
                if (OnGetServersInfoRet != null)
                    OnGetServersInfoRet(msg as GameMsg_Account_S2C_GetGameServersInfoRes);
            }else if( msg.Type == GameMsgType.MSG_ACCOUNT_S2C_CheckChargeRes )
            {
                if ( OnCheckChargeRes != null )
                    OnCheckChargeRes( msg as GameMsg_S2C_CheckChargeRes );
            }
            else CSingleton<CTrace>.Singleton.warn("LoginMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
