/*
 * Turns player-module server messages into calls on callbacks set by other code. RegMsgConstruct
 * registers a CreateMsg factory for each player message type with the msgMap of the CGameClient
 * singleton. ContainsMsgProcesser claims any type whose module bits equal MSG_TYPE_PLAYER.
 * DispatchMsg matches a built message by its Type, casts it to its concrete class and invokes the
 * matching public callback field if one is set. Each of the 27 types registered has a dispatch
 * branch, so adding a player message means adding a factory line, a callback field and a branch.
 */
using System;
using UnityGMClient.Network.Utility;


/*
 * 这个类负责从 网络消息队列中 取出 消息，并将消息分派给处理类。
 * 严格上说, 这个是 player 模块的 逻辑模块
 * */




namespace UnityGMClient.Network
{
    //消息处理器
    public class PlayerMsgProcesser : IMsgProcesser
    {

         //添加各种回调
        public CClientCore.PushMsgPlayerCreateRoleRequest pushCreateRoleRequest;//上传创建角色
        /// <summary>
        /// Callbacks are plain public delegate fields that outside code assigns. Assigning one
        /// replaces the earlier handler, and a field left null makes DispatchMsg drop that message
        /// without logging it.
        /// </summary>
        public CClientCore.MsgCallbackPlayerCreateRoleSucceed createRoleSucceedCallback;
        public CClientCore.MsgCallbackPlayerCreateRoleFail createRoleFailCallback;
        /// <summary>
        /// Receives MSG_S2C_ChangeRoleNameRes messages, not a separate push type.
        /// </summary>
        public CClientCore.MsgCallbackChangeRoleNameRes onPushMsgRefreshNickNameHandle;            //通知角色昵称改变的通知
        public CClientCore.PushMsgSerializeDecorationHandle onSerializeDecorationHandle;              //同步装扮属性
        
        /// <summary>
        /// The role-info and shop callbacks are fed by MSG_S2C_GetRoleInfo,
        /// MSG_S2C_PurchaseShopInfo and MSG_S2C_PurchaseShopItem, in that order.
        /// </summary>
        public CClientCore.MsgCallbackGetRoleInfo onGetRoleInfoCallback;
        public CClientCore.PushMsgPurchaseShopInfo onPushMsgPurchaseShopInfo;
        public CClientCore.MsgCallbackPurchaseShopItem onPurchaseShopItem;
        
        public CClientCore.PushMsgRefreshAttrChange onPushMsgRefreshAttrChange;                     //同步个人属性改变
        public CClientCore.MsgCallbackChangeSignatureRes changeSignatureResCallback;                //修改个性签名回调
        public CClientCore.MsgCallbackChangeCityRes changeCityCallback;                             //点餐城市修改回调
        public CClientCore.MsgCallbackChangBirthdayRes changeBirthdayCallback;                      //生日修改回调
        public CClientCore.MsgCallbackChangeDecorationRes changeDecorationCallback;                 //装扮更换回调
        public CClientCore.MsgCallbackBuyDecorationRes buyDecorationCallback;  


        /// <summary>
        /// Wishing well callbacks: the info push and each of the three result messages map to one
        /// field.
        /// </summary>
        public CClientCore.PushMsgWishingWellInfoHandel onPushMsgWishingWellInfo;
        public CClientCore.MsgCallbackWishingWellRefreshExchangeResHandel onWishingWellRefreshExchangeResCallback;
        public CClientCore.MsgCallbackWishingWellExchangeItemResHandel onWishingWellExchangeItemResCallback;
        public CClientCore.MsgCallbackWishingWellCallResHandel onWishingWellCallResCallback;
        
        public CClientCore.PushMsgPresentInfoHandle onPushPresentInfoCallback;                      //增减礼物
        public CClientCore.MsgSendPresentResultHandle onSendPresentMsgRet;                          //送礼回调(调用播放礼物动效)
        /// <summary>
        /// The Action-typed fields work the same way as the CClientCore delegate fields, and
        /// DispatchMsg only checks them for null before invoking.
        /// </summary>
        public Action<GameMSG_S2C_MSG_S2C_PlayPresentShow> OnPlayPresentShow;                       //通知客户端播放送礼动画

        /// <summary>
        /// These carry the server's settings push, the result of saving options, and the
        /// switch-line result.
        /// </summary>
        public Action<GameMSG_S2C_SendPlayerSetting> OnReceivePlayerSettings;
        public Action<GameMsg_S2C_OptionSettingRes> OnSavePlayerSettingsRet;
        public Action<GameMsg_S2C_SwitchLineRes> OnSwitchLineRet;

        /// <summary>
        /// The charge info reply and the charge update; OnUpdateChargeRes is fed
        /// MSG_S2C_UpdateCharge.
        /// </summary>
        public Action<GameMsg_S2C_GetChargeInfoRes> OnGetChargeInfoRes;
        public Action<GameMsg_S2C_UpdateCharge> OnUpdateChargeRes;

        /// <summary>
        /// This field has no On prefix, but DispatchMsg treats it the same way as the others.
        /// </summary>
        public Action<GameMsg_S2C_GetFirstChargeRewardRes> GetFirstChargeRewardRes;

        /// <summary>
        /// Each line pairs a message type with the CreateMsg that builds its class. These pairs
        /// must stay in step with the branches in DispatchMsg: a registered type with no branch is
        /// only logged, and a branch with no registration has no factory here to build its message.
        /// Calling this twice repeats every AddMsgConstructer call, and msgMap decides what happens
        /// to the duplicates.
        /// </summary>
        public void RegMsgConstruct()
        {
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_RequireCreateRole,      GameMsg_S2C_RequireCreateRole.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_CreateRoleSuc,          GameMsg_S2C_CreateRoleSuc.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_CreateRoleFail,         GameMsg_S2C_CreateRoleFail.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_GetRoleInfo,            GameMsg_S2C_GetPlayerInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_PurchaseShopInfo,       GameMsg_S2C_PurchaseShopInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_PurchaseShopItem,       GameMsg_S2C_PurchaseShopItem.CreateMsg);
            
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_RefreshAttrChange,      GameMsg_S2C_RefreshAttrChange.CreateMsg);//个人属性同步
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_ChangeSignatureRes,     GameMsg_S2C_ChangeSignature.CreateMsg);  //签名更改同步
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_ChangeRoleCityRes,      GameMsg_S2C_ChangeRoleCityRes.CreateMsg);  //城市更改同步
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_ChangeBirthdayRes,      GameMsg_S2C_ChangeBirthdayRes.CreateMsg); //生日更改同步
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_ChangeRoleNameRes,      GameMsg_S2C_ChangeRoleNameRes.CreateMsg); //角色昵称改变
            // This class name lacks the GameMsg_ prefix used by the others; it is still the class
            // DispatchMsg casts to for this type.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_SerializeDecorationInfo, MSG_S2C_SerializeDecoration.CreateMsg);  //同步装扮属性
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_ChangeDecorationRes,    GameMsg_S2C_ChangeDecorationRes.CreateMsg);  //更改装扮
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_BuyDecorationRes,       GameMsg_S2C_BuyDecorationRes.CreateMsg);     //购买物品

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_WishingWellInfo,        GameMsg_S2C_WishingWellInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_WishingWellRefreshExchangeItem,GameMsg_S2C_WishingWellRefreshExchangeItem.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_WishingWellExchangeItem ,GameMsg_S2C_WishingWellExchangeItem.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_WishingWellCall        ,GameMsg_S2C_WishingWellCall.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_PushPresentInfo,        GameMSG_S2C_PushPresentInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_SendPresentResult,      GameMSG_S2C_SendPresentResult.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_PlayPresentShow,        GameMSG_S2C_MSG_S2C_PlayPresentShow.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_SendPlayerSetting, GameMSG_S2C_SendPlayerSetting.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_OptionSettingRes,  GameMsg_S2C_OptionSettingRes.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_SwitchLineRes,  GameMsg_S2C_SwitchLineRes.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_GetChargeInfoRes,  GameMsg_S2C_GetChargeInfoRes.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_UpdateCharge,  GameMsg_S2C_UpdateCharge.CreateMsg);

            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer( GameMsgType.MSG_S2C_GetFirstChargeRewardRes,  GameMsg_S2C_GetFirstChargeRewardRes.CreateMsg);
        }

        /// <summary>
        /// Decides ownership by the type's bits, not by the list registered above. A player-range
        /// type with no branch is therefore still accepted, and DispatchMsg then only logs a
        /// warning for it.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // The enum is converted to ushort before masking. The mask keeps only the module bits,
            // so every code that shares the MSG_TYPE_PLAYER module bits returns true.
            ushort cmdType = (ushort)(msgType);
            if ((cmdType & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_PLAYER)
                return true;
            return false;
        }

        //分派消息，能处理的都在这里处理
        public  void DispatchMsg(GameMsgBase msg)
        {
             // Branches are tested top to bottom, and the first match handles the message. Each
             // branch casts with as, so if the built object is not the expected class the callback
             // receives null instead of an exception being thrown. If the callback is null, the
             // message is dropped.
             if( msg.Type ==  GameMsgType.MSG_S2C_RequireCreateRole){  //请求创建角色通知
                 GameMsg_S2C_RequireCreateRole message = msg as GameMsg_S2C_RequireCreateRole;
                 if (pushCreateRoleRequest != null) pushCreateRoleRequest(message);
             }else if( msg.Type ==  GameMsgType.MSG_S2C_CreateRoleSuc){ //角色创建成功消息
                 GameMsg_S2C_CreateRoleSuc message = msg as GameMsg_S2C_CreateRoleSuc;
                 if (createRoleSucceedCallback != null) createRoleSucceedCallback(message);
             }else if( msg.Type ==  GameMsgType.MSG_S2C_CreateRoleFail){//角色创建失败消息
                 GameMsg_S2C_CreateRoleFail message = msg as GameMsg_S2C_CreateRoleFail;
                 if (createRoleFailCallback != null) createRoleFailCallback(message);
             }else if (msg.Type == GameMsgType.MSG_S2C_GetRoleInfo)
             {
                 GameMsg_S2C_GetPlayerInfoRes message = msg as GameMsg_S2C_GetPlayerInfoRes;
                 if (onGetRoleInfoCallback != null) onGetRoleInfoCallback(message);
                
             }
             else if (msg.Type == GameMsgType.MSG_S2C_PurchaseShopInfo)
             {
                 GameMsg_S2C_PurchaseShopInfo message = msg as GameMsg_S2C_PurchaseShopInfo;
                 if (onPushMsgPurchaseShopInfo != null) onPushMsgPurchaseShopInfo(message);
             }
             else if (msg.Type == GameMsgType.MSG_S2C_PurchaseShopItem)
             {
                 GameMsg_S2C_PurchaseShopItem message = msg as GameMsg_S2C_PurchaseShopItem;
                 if (onPurchaseShopItem != null) onPurchaseShopItem(message);
             }
             else if (msg.Type == GameMsgType.MSG_S2C_RefreshAttrChange)
             {
                 GameMsg_S2C_RefreshAttrChange message = msg as GameMsg_S2C_RefreshAttrChange;
                 if (onPushMsgRefreshAttrChange != null) onPushMsgRefreshAttrChange(message);
             }
             else if (msg.Type == GameMsgType.MSG_S2C_ChangeSignatureRes)           
             {
                 GameMsg_S2C_ChangeSignature message = msg as GameMsg_S2C_ChangeSignature;
                 // The null checks are written in several styles across the branches, but they all
                 // have the same effect.
                 if (changeSignatureResCallback != null)
                 {
                     changeSignatureResCallback(message);
                 }
             }
             else if (msg.Type == GameMsgType.MSG_S2C_ChangeBirthdayRes)
             {
                 GameMsg_S2C_ChangeBirthdayRes message = msg as GameMsg_S2C_ChangeBirthdayRes;
                 if (null != changeBirthdayCallback)
                 {
                     changeBirthdayCallback(message);
                 }
             }
             else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoleNameRes)
             {
                 GameMsg_S2C_ChangeRoleNameRes message = msg as GameMsg_S2C_ChangeRoleNameRes;
                 if (null != onPushMsgRefreshNickNameHandle)
                 {
                     onPushMsgRefreshNickNameHandle(message);
                 }
             }
             else if (msg.Type == GameMsgType.MSG_S2C_ChangeRoleCityRes)
             {
                 GameMsg_S2C_ChangeRoleCityRes message = msg as GameMsg_S2C_ChangeRoleCityRes;
                 if (null != changeCityCallback)
                 {
                     changeCityCallback(message);
                 }
             }
             else if (msg.Type == GameMsgType.MSG_S2C_SerializeDecorationInfo)
             {
                 MSG_S2C_SerializeDecoration message = msg as MSG_S2C_SerializeDecoration;
                 if (null != onSerializeDecorationHandle)
                 {
                     onSerializeDecorationHandle(message);
                 }
             }
             else if (msg.Type == GameMsgType.MSG_S2C_ChangeDecorationRes)
             {
                 // Using var here changes nothing; the type still comes from the as cast.
                 var message = msg as GameMsg_S2C_ChangeDecorationRes;
                 if (null != changeDecorationCallback)
                 {
                     changeDecorationCallback(message);
                 }
             }
            else if (msg.Type == GameMsgType.MSG_S2C_BuyDecorationRes)
             {
                var message = msg as GameMsg_S2C_BuyDecorationRes;
                if (null != buyDecorationCallback)
                {
                    buyDecorationCallback(message);
                }
             }
            else if (msg.Type == GameMsgType.MSG_S2C_WishingWellInfo)
            {
                var message = msg as GameMsg_S2C_WishingWellInfo;
                if (null != onPushMsgWishingWellInfo)
                {
                    onPushMsgWishingWellInfo(message);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_WishingWellRefreshExchangeItem)
            {
                var message = msg as GameMsg_S2C_WishingWellRefreshExchangeItem;
                if (null != onWishingWellRefreshExchangeResCallback)
                {
                    onWishingWellRefreshExchangeResCallback(message);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_WishingWellExchangeItem)
            {
                var message = msg as GameMsg_S2C_WishingWellExchangeItem;
                if (null != onWishingWellExchangeItemResCallback)
                {
                    onWishingWellExchangeItemResCallback(message);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_WishingWellCall)
            {
                var message = msg as GameMsg_S2C_WishingWellCall;
                if (null != onWishingWellCallResCallback)
                {
                    onWishingWellCallResCallback(message);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_PushPresentInfo)
            {
                // The three present messages form a set: the gift inventory push, the result of
                // sending a gift, and the signal to play the gift animation.
                GameMSG_S2C_PushPresentInfo message = msg as GameMSG_S2C_PushPresentInfo;
                if (onPushPresentInfoCallback != null)
                {
                    onPushPresentInfoCallback(message);
                }
               
            }else if (msg.Type == GameMsgType.MSG_S2C_SendPresentResult)
            {
                GameMSG_S2C_SendPresentResult message = msg as GameMSG_S2C_SendPresentResult;
                if (onSendPresentMsgRet != null)
                {
                    onSendPresentMsgRet(message);
                }
              
            }
            else if (msg.Type == GameMsgType.MSG_S2C_PlayPresentShow)
            {
                GameMSG_S2C_MSG_S2C_PlayPresentShow message = msg as GameMSG_S2C_MSG_S2C_PlayPresentShow;
                if (OnPlayPresentShow != null)
                {
                    OnPlayPresentShow(message);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SendPlayerSetting)
            {
                // From here on, branches skip the local variable and pass the cast result straight
                // to the handler.
                if (OnReceivePlayerSettings != null)
                    OnReceivePlayerSettings(msg as GameMSG_S2C_SendPlayerSetting);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_OptionSettingRes)
            {
                if (OnSavePlayerSettingsRet != null)
                    OnSavePlayerSettingsRet(msg as GameMsg_S2C_OptionSettingRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SwitchLineRes)
            {
                if (OnSwitchLineRet != null)
                    OnSwitchLineRet(msg as GameMsg_S2C_SwitchLineRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetChargeInfoRes)
            {
                if (OnGetChargeInfoRes != null)
                    OnGetChargeInfoRes(msg as GameMsg_S2C_GetChargeInfoRes);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_UpdateCharge)
            {
                if (OnUpdateChargeRes != null)
                    OnUpdateChargeRes(msg as GameMsg_S2C_UpdateCharge);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetFirstChargeRewardRes)
            {
                // Any type not matched above falls through to a warning through the CTrace
                // singleton, naming the type, and is otherwise discarded.
                if (GetFirstChargeRewardRes != null)
                    GetFirstChargeRewardRes(msg as GameMsg_S2C_GetFirstChargeRewardRes);
            }
            else 
                 CSingleton<CTrace>.Singleton.warn("PlayerMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
