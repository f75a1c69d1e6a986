/*
 * Routes decoded sprite-system messages from the server to delegates that callers assign.
 * RegMsgConstruct registers a CreateMsg factory for each of the 28 handled types with the message
 * map of the shared CGameClient singleton, so the map can create the matching message object.
 * ContainsMsgProcesser accepts any type whose bits under MSG_SYSTEM_MASK equal MSG_TYPE_SPRITE.
 * DispatchMsg compares the message's type with each handled type in turn, casts the message to its
 * concrete class and calls the matching delegate if that field is set. A handled type with no
 * delegate is dropped silently, while a type with no branch is logged as a warning.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class SpriteMsgProgresser : IMsgProcesser
    {
        /// <summary>
        /// Both push delegates and every callback below start as null, and DispatchMsg tests each
        /// for null before calling it. A caller subscribes by assigning the field and unsubscribes
        /// by setting it back to null. Plain assignment replaces any earlier handler.
        /// </summary>
        public CClientCore.PushMsgSpriteSelfSprites onPushMsgSpriteSelfSprites = null;
        /// <summary>
        /// Called for MSG_S2C_Sprite_CarrySkillTrigger, which DispatchMsg routes here rather than
        /// to a Callback-named field.
        /// </summary>
        public CClientCore.PushMsgSpriteCarrySkillTrigger onPushMsgSpriteCarrySkillTrigger = null;

        /// <summary>
        /// Each callback field pairs with one type ID in RegMsgConstruct and one branch in
        /// DispatchMsg. A new reply type needs all three, or it either lacks a factory or ends in
        /// the warning branch.
        /// </summary>
        public CClientCore.MsgCallbackSpriteSummonRes onSpriteSummonResCallback = null;
        public CClientCore.MsgCallbackSpriteChangeCarriedRes onSpriteChangeCarriedResCallback = null;
        public CClientCore.MsgCallbackSpriteChangeNameRes onSpriteChangeNameResCallback = null;
        public CClientCore.MsgCallbackSpriteFeedingRes onSpriteFeedingResCallback = null;
        public CClientCore.MsgCallbackSpriteLevelUpRes onSpriteLevelUpResCallback = null;
        public CClientCore.MsgCallbackSpriteEvolveRes onSpriteEvolveResCallback = null;
        public CClientCore.MsgCallbackSpriteHatchRes onSpriteHatchResCallback = null;
        public CClientCore.MsgCallbackSpriteGetExchangeListRes onSpriteGetExchangeListResCallback = null;
        public CClientCore.MsgCallbackSpriteExchangeRefreshRes onSpriteExchangeRefreshResCallback = null;
        public CClientCore.MsgCallbackSpriteExchangeUnlockRes onSpriteExchangeUnlockResCallback = null;
        public CClientCore.MsgCallbackSpriteExchangeRes onSpriteExchangeResCallback = null;
        public CClientCore.MsgCallbackSpriteGetMagicArrayListRes onSpriteGetMagicArrayListResCallback = null;
        public CClientCore.MsgCallbackSpriteMagicArrayUnlockRes onSpriteMagicArrayUnlockResCallback = null;
        public CClientCore.MsgCallbackSpriteMagicArrayReplaceRes onSpriteMagicArrayReplaceResCallback = null;
        public CClientCore.MsgCallbackSpriteMagicArraySpeedUpRes onSpriteMagicArraySpeedUpResCallback = null;
        public CClientCore.MsgCallbackSpriteMagicArrayReceiveRes onSpriteMagicArrayReceiveResCallback = null;
        public CClientCore.MsgCallbackSpriteGetCarrySkillRewardRes onSpriteGetCarrySkillRewardResCallback = null;

        public CClientCore.MsgCallbackSpriteCatchRes onSpriteCatchResCallback = null;

        public CClientCore.MsgCallbackSpriteDoSlotMachineRes onSpriteDoSlotMachineCallback = null;
        public CClientCore.MsgCallbackSpriteDoSportsMeeting onSpriteDoSportsMeetingCallback = null;
        public CClientCore.MsgCallbackSpriteSportsBettingRes onSpriteSportsBettingCallback = null;
        public CClientCore.MsgCallbackSpriteDoTest onSpriteDoTestCallback = null;
        public CClientCore.MsgCallbackSpriteDestinyRandom onSpriteDestinyRandomCallback = null;
        public CClientCore.MsgCallbackSpriteDestinyOpenBox onSpriteDestinyOpenBoxCallback = null;
        public CClientCore.MsgCallbackSpriteChallengeWithchRes onSpriteChallengeWithchResCallback = null;
        /// <summary>
        /// Receives GameMsg_S2C_Sprite_UseStarSkillRes. DispatchMsg matches that class on
        /// MSG_S2S_Sprite_UseStarSkillRes, the same ID the class passes to its base constructor.
        /// </summary>
        public CClientCore.MsgCallbackSpriteUseStarSkill onSpriteUseStarSkillCallback = null;

        /// <summary>
        /// Each call maps a type ID to a static CreateMsg that returns a new, empty message of the
        /// matching class, ready to be decoded into. All 28 types tested in DispatchMsg appear
        /// here, so every branch there has a factory.
        /// </summary>
        public void RegMsgConstruct()
        {
            // The self-sprite sync push is registered first. Like the carry-skill trigger push
            // further down, it is dispatched to an onPushMsg field rather than a Callback field.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_SyncSelfSprites, GameMsg_S2C_Sprite_SyncSelfSprites.CreateMsg);                     // 精灵同步通知
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_SummonRes , GameMsg_S2C_Sprite_SummonRes .CreateMsg);                               // 精灵召唤
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_ChangeCarriedRes , GameMsg_S2C_Sprite_ChangeCarriedRes .CreateMsg);                 // 精灵携带切换
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_ChangeNameRes , GameMsg_S2C_Sprite_ChangeNameRes .CreateMsg);                       // 精灵改名
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_FeedingRes , GameMsg_S2C_Sprite_FeedingRes .CreateMsg);                           // 精灵喂食
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_LevelUpRes , GameMsg_S2C_Sprite_LevelUpRes .CreateMsg);                           // 精灵灵魂石升级
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_EvolveRes , GameMsg_S2C_Sprite_EvolveRes .CreateMsg);                             // 精灵进化
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_HatchRes , GameMsg_S2C_Sprite_HatchRes .CreateMsg);                               // 精灵孵化
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_GetExchangeListRes , GameMsg_S2C_Sprite_GetExchangeListRes .CreateMsg);           // 精灵兑换之家
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_ExchangeRefreshRes , GameMsg_S2C_Sprite_ExchangeRefreshRes .CreateMsg);         // 精灵兑换之家刷新
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_ExchangeUnlockRes , GameMsg_S2C_Sprite_ExchangeUnlockRes .CreateMsg);         // 精灵兑换之家解锁
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_ExchangeRes , GameMsg_S2C_Sprite_ExchangeRes .CreateMsg);                       // 精灵兑换之家兑换
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_GetMagicArrayListRes , GameMsg_S2C_Sprite_GetMagicArrayListRes .CreateMsg);     // 精灵魔法阵列列表
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_MagicArrayUnlockRes , GameMsg_S2C_Sprite_MagicArrayUnlockRes .CreateMsg);     // 精灵魔法阵列解锁
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_MagicArrayReplaceRes , GameMsg_S2C_Sprite_MagicArrayReplaceRes .CreateMsg);       // 精灵魔法阵列替换
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_MagicArraySpeedUpRes , GameMsg_S2C_Sprite_MagicArraySpeedUpRes .CreateMsg);     // 精灵魔法阵列加速
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_MagicArrayReceiveRes , GameMsg_S2C_Sprite_MagicArrayReceiveRes .CreateMsg);     // 精灵魔法阵列领取
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_CarrySkillTrigger , GameMsg_S2C_Sprite_CarrySkillTrigger .CreateMsg);           // 精灵携带技能触发
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_GetCarrySkillRewardRes , GameMsg_S2C_Sprite_GetCarrySkillRewardRes .CreateMsg);   // 精灵携带技能领取奖励
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_CatchRes , GameMsg_S2C_Sprite_CatchRes .CreateMsg);                               // 精灵捕捉

            // The activity replies are registered as a second group. Registration order does not
            // affect which branch DispatchMsg picks, because dispatch tests only the type ID.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_DoSlotMachineRes , GameMsg_S2C_Sprite_DoSlotMachineRes .CreateMsg);             // 精灵老虎机
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_DoSportsMeetingRes , GameMsg_S2C_Sprite_DoSportsMeetingRes .CreateMsg);         // 精灵运动会
            // This key is the enum member spelled MSG_S2c_Sprite_SportsBettingRes, which is the
            // same member DispatchMsg compares against, so registration and dispatch refer to one
            // value.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2c_Sprite_SportsBettingRes , GameMsg_S2C_Sprite_SportsBettingRes .CreateMsg);             // 精灵赛马会
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_DoTestRes , GameMsg_S2C_Sprite_DoTestRes .CreateMsg);                           // 精灵测试
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_DestinyRandomRes , GameMsg_S2C_Sprite_DestinyRandomRes .CreateMsg);             // 精灵天运宝箱随机抽奖
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_DestinyOpenBoxRes , GameMsg_S2C_Sprite_DestinyOpenBoxRes .CreateMsg);           // 精灵天运宝箱开启最后大奖
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Sprite_ChallengeWitchRes , GameMsg_S2C_Sprite_ChallengeWitchRes .CreateMsg);         // 精灵武斗会

            // Registered under the MSG_S2S_ member, which matches both the constructor of
            // GameMsg_S2C_Sprite_UseStarSkillRes and the last branch of DispatchMsg.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2S_Sprite_UseStarSkillRes, GameMsg_S2C_Sprite_UseStarSkillRes.CreateMsg);
        }

        /// <summary>
        /// Returns true for every type in the sprite system, including types with no factory or
        /// dispatch branch here, so accepting a type does not mean it will reach a callback.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // The cast to ushort lets the enum value be masked with the NetMsgTypeDef constants.
            ushort mainType = (ushort)msgType;

            // Bits outside MSG_SYSTEM_MASK are cleared before the comparison, so all types that
            // share the sprite system bits give the same answer whatever their remaining bits are.
            if ((mainType & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_SPRITE)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Works as a chain of equality tests on msg.Type, where the first match runs and the rest
        /// are skipped. DispatchMsg reads no field but Type from any message, so every check of a
        /// reply's contents is left to the callback it reaches.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            // A type that matches no branch goes through all 28 comparisons before it reaches the
            // warning at the end.
            if (GameMsgType.MSG_S2C_Sprite_SyncSelfSprites == msg.Type)
            {
                // The as-cast gives null rather than throwing if msg is not of this class, and
                // that null is what the callback would then receive.
                GameMsg_S2C_Sprite_SyncSelfSprites msgReal = msg as GameMsg_S2C_Sprite_SyncSelfSprites;

                // A null delegate means no caller has subscribed, and the message is then dropped
                // with no log, unlike the unknown-type branch.
                if (null != onPushMsgSpriteSelfSprites)
                    onPushMsgSpriteSelfSprites(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_SummonRes == msg.Type)
            {
                // The reply branches from here on follow the same pattern of cast, null check and
                // call. Only the self-sprite sync and carry-skill trigger branches use onPushMsg
                // fields.
                GameMsg_S2C_Sprite_SummonRes msgReal = msg as GameMsg_S2C_Sprite_SummonRes;

                if (null != onSpriteSummonResCallback)
                    onSpriteSummonResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_ChangeCarriedRes == msg.Type)
            {
                GameMsg_S2C_Sprite_ChangeCarriedRes msgReal = msg as GameMsg_S2C_Sprite_ChangeCarriedRes;

                if (null != onSpriteChangeCarriedResCallback)
                    onSpriteChangeCarriedResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_ChangeNameRes == msg.Type)
            {
                GameMsg_S2C_Sprite_ChangeNameRes msgReal = msg as GameMsg_S2C_Sprite_ChangeNameRes;

                if (null != onSpriteChangeNameResCallback)
                    onSpriteChangeNameResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_FeedingRes == msg.Type)
            {
                GameMsg_S2C_Sprite_FeedingRes msgReal = msg as GameMsg_S2C_Sprite_FeedingRes;

                if (null != onSpriteFeedingResCallback)
                    onSpriteFeedingResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_LevelUpRes == msg.Type)
            {
                GameMsg_S2C_Sprite_LevelUpRes msgReal = msg as GameMsg_S2C_Sprite_LevelUpRes;

                if (null != onSpriteLevelUpResCallback)
                    onSpriteLevelUpResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_EvolveRes == msg.Type)
            {
                GameMsg_S2C_Sprite_EvolveRes msgReal = msg as GameMsg_S2C_Sprite_EvolveRes;

                if (null != onSpriteEvolveResCallback)
                    onSpriteEvolveResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_HatchRes == msg.Type)
            {
                GameMsg_S2C_Sprite_HatchRes msgReal = msg as GameMsg_S2C_Sprite_HatchRes;

                if (null != onSpriteHatchResCallback)
                    onSpriteHatchResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_GetExchangeListRes == msg.Type)
            {
                GameMsg_S2C_Sprite_GetExchangeListRes msgReal = msg as GameMsg_S2C_Sprite_GetExchangeListRes;

                if (null != onSpriteGetExchangeListResCallback)
                    onSpriteGetExchangeListResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_ExchangeRefreshRes == msg.Type)
            {
                GameMsg_S2C_Sprite_ExchangeRefreshRes msgReal = msg as GameMsg_S2C_Sprite_ExchangeRefreshRes;

                if (null != onSpriteExchangeRefreshResCallback)
                    onSpriteExchangeRefreshResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_ExchangeUnlockRes == msg.Type)
            {
                GameMsg_S2C_Sprite_ExchangeUnlockRes msgReal = msg as GameMsg_S2C_Sprite_ExchangeUnlockRes;

                if (null != onSpriteExchangeUnlockResCallback)
                    onSpriteExchangeUnlockResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_ExchangeRes == msg.Type)
            {
                GameMsg_S2C_Sprite_ExchangeRes msgReal = msg as GameMsg_S2C_Sprite_ExchangeRes;

                if (null != onSpriteExchangeResCallback)
                    onSpriteExchangeResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_GetMagicArrayListRes == msg.Type)
            {
                GameMsg_S2C_Sprite_GetMagicArrayListRes msgReal = msg as GameMsg_S2C_Sprite_GetMagicArrayListRes;

                if (null != onSpriteGetMagicArrayListResCallback)
                    onSpriteGetMagicArrayListResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_MagicArrayUnlockRes == msg.Type)
            {
                GameMsg_S2C_Sprite_MagicArrayUnlockRes msgReal = msg as GameMsg_S2C_Sprite_MagicArrayUnlockRes;

                if (null != onSpriteMagicArrayUnlockResCallback)
                    onSpriteMagicArrayUnlockResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_MagicArrayReplaceRes == msg.Type)
            {
                GameMsg_S2C_Sprite_MagicArrayReplaceRes msgReal = msg as GameMsg_S2C_Sprite_MagicArrayReplaceRes;

                if (null != onSpriteMagicArrayReplaceResCallback)
                    onSpriteMagicArrayReplaceResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_MagicArraySpeedUpRes == msg.Type)
            {
                GameMsg_S2C_Sprite_MagicArraySpeedUpRes msgReal = msg as GameMsg_S2C_Sprite_MagicArraySpeedUpRes;

                if (null != onSpriteMagicArraySpeedUpResCallback)
                    onSpriteMagicArraySpeedUpResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_MagicArrayReceiveRes == msg.Type)
            {
                GameMsg_S2C_Sprite_MagicArrayReceiveRes msgReal = msg as GameMsg_S2C_Sprite_MagicArrayReceiveRes;

                if (null != onSpriteMagicArrayReceiveResCallback)
                    onSpriteMagicArrayReceiveResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_CarrySkillTrigger == msg.Type)
            {
                // This push goes to onPushMsgSpriteCarrySkillTrigger rather than to a Callback
                // field, even though it sits among the reply branches.
                GameMsg_S2C_Sprite_CarrySkillTrigger msgReal = msg as GameMsg_S2C_Sprite_CarrySkillTrigger;

                if (null != onPushMsgSpriteCarrySkillTrigger)
                    onPushMsgSpriteCarrySkillTrigger(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_GetCarrySkillRewardRes == msg.Type)
            {
                GameMsg_S2C_Sprite_GetCarrySkillRewardRes msgReal = msg as GameMsg_S2C_Sprite_GetCarrySkillRewardRes;

                if (null != onSpriteGetCarrySkillRewardResCallback)
                    onSpriteGetCarrySkillRewardResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_CatchRes == msg.Type)
            {
                // A branch's place in the chain only sets how many comparisons run before a match,
                // not which delegate gets the message.
                GameMsg_S2C_Sprite_CatchRes msgReal = msg as GameMsg_S2C_Sprite_CatchRes;

                if (null != onSpriteCatchResCallback)
                    onSpriteCatchResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_DoSlotMachineRes == msg.Type)
            {
                // The activity branches below pair with the second group of registrations in
                // RegMsgConstruct.
                GameMsg_S2C_Sprite_DoSlotMachineRes msgReal = msg as GameMsg_S2C_Sprite_DoSlotMachineRes;

                if (null != onSpriteDoSlotMachineCallback)
                    onSpriteDoSlotMachineCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_DoSportsMeetingRes == msg.Type)
            {
                GameMsg_S2C_Sprite_DoSportsMeetingRes msgReal = msg as GameMsg_S2C_Sprite_DoSportsMeetingRes;

                if (null != onSpriteDoSportsMeetingCallback)
                    onSpriteDoSportsMeetingCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2c_Sprite_SportsBettingRes == msg.Type)
            {
                // Compared against MSG_S2c_Sprite_SportsBettingRes, the same enum member used as
                // the registration key, and delivered to onSpriteSportsBettingCallback.
                GameMsg_S2C_Sprite_SportsBettingRes msgReal = msg as GameMsg_S2C_Sprite_SportsBettingRes;

                if (null != onSpriteSportsBettingCallback)
                    onSpriteSportsBettingCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_DoTestRes == msg.Type)
            {
                GameMsg_S2C_Sprite_DoTestRes msgReal = msg as GameMsg_S2C_Sprite_DoTestRes;

                if (null != onSpriteDoTestCallback)
                    onSpriteDoTestCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_DestinyRandomRes == msg.Type)
            {
                GameMsg_S2C_Sprite_DestinyRandomRes msgReal = msg as GameMsg_S2C_Sprite_DestinyRandomRes;

                if (null != onSpriteDestinyRandomCallback)
                    onSpriteDestinyRandomCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_DestinyOpenBoxRes == msg.Type)
            {
                GameMsg_S2C_Sprite_DestinyOpenBoxRes msgReal = msg as GameMsg_S2C_Sprite_DestinyOpenBoxRes;

                if (null != onSpriteDestinyOpenBoxCallback)
                    onSpriteDestinyOpenBoxCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2C_Sprite_ChallengeWitchRes == msg.Type)
            {
                GameMsg_S2C_Sprite_ChallengeWitchRes msgReal = msg as GameMsg_S2C_Sprite_ChallengeWitchRes;

                if (null != onSpriteChallengeWithchResCallback)
                    onSpriteChallengeWithchResCallback(msgReal);
            }
            else if (GameMsgType.MSG_S2S_Sprite_UseStarSkillRes == msg.Type)
            {
                // Tested against the MSG_S2S_ member, the same ID registered in RegMsgConstruct,
                // so star-skill replies land here and not in the warning branch.
                GameMsg_S2C_Sprite_UseStarSkillRes msgReal = msg as GameMsg_S2C_Sprite_UseStarSkillRes;

                if (null != onSpriteUseStarSkillCallback)
                    onSpriteUseStarSkillCallback(msgReal);
            }
            else
            {
                // Reached for any type that has no branch above, such as a sprite-system type that
                // ContainsMsgProcesser accepts but that is not listed here. The message is logged
                // with its type name and dropped, and no callback runs.
                CSingleton<CTrace>.Singleton.warn("SpriteMsgProgresser ingore msg, msg type = {0}", msg.Type.ToString());
            }
        }
    }
}
