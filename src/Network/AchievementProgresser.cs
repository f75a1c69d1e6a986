/*
 * Routes decoded achievement and title replies to per-message callbacks. RegMsgConstruct registers
 * a factory for each handled server message type with the client singleton's msgMap.
 * ContainsMsgProcesser claims a type by its system-mask group, and DispatchMsg then compares the
 * exact type and invokes the matching Action if one is assigned. Callers assign the Action fields.
 */
using System;
using UnityGMClient;
using UnityGMClient.Network.Utility;
using UnityGMClient.Network;

namespace UnityGMClient.Network
{
    public class AchievementProgresser : IMsgProcesser
    {
        public Action<GameMsg_S2C_GetAchievementListRes> SyncAchievementListHandler;
        public Action<GameMsg_S2C_GetAchievementRewardRes> GetAchievementRewardReHandler;
        public Action<GameMsg_S2C_UpdateAchieveStatisticsRes> UpdateAchieveStatisticsHandler;
        public Action<GameMsg_S2C_EquipTitleRes> OnEquipTitleRes;
        public Action<GameMsg_S2C_UpdateTitleRes> OnUpdateTitleRes;
        
        #region IMsgProcesser Impletement

        /// <summary>
        /// Registers five message types, three for achievements and two for titles; a reply type
        /// left out here gets no constructor from this class.
        /// </summary>
        public void RegMsgConstruct()
        {
            //Achievement
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetAchievementListRes, GameMsg_S2C_GetAchievementListRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetAchievementRewardRes, GameMsg_S2C_GetAchievementRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateAchieveStatisticsRes, GameMsg_S2C_UpdateAchieveStatisticsRes.CreateMsg);


            //Title
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_EquipTitleRes, GameMsg_S2C_EquipTitleRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateTitleRes, GameMsg_S2C_UpdateTitleRes.CreateMsg);
        }

        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            var msgTypeV = (ushort)msgType;
            // Masks the type value and compares the result to the achievement group, so every type
            // in that group is claimed and all others return false; title replies are claimed only
            // if their values fall in the same group.
            return (msgTypeV & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_ACHIEVEMENT;
        }

        /// <summary>
        /// Each branch checks the exact type before the as cast, so a handler receives the class
        /// registered for that type. Types with no branch end in a warning through CTrace, while a
        /// known type whose Action is null is dropped without any warning.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            if (msg.Type == GameMsgType.MSG_S2C_GetAchievementListRes)
            {
                if (null != SyncAchievementListHandler)
                {
                    var result = msg as GameMsg_S2C_GetAchievementListRes;
                    SyncAchievementListHandler(result);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_GetAchievementRewardRes)
            {
                if (null != GetAchievementRewardReHandler)
                {
                    var result = msg as GameMsg_S2C_GetAchievementRewardRes;
                    GetAchievementRewardReHandler(result);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_UpdateAchieveStatisticsRes)
            {
                if (null != UpdateAchieveStatisticsHandler)
                {
                    var result = msg as GameMsg_S2C_UpdateAchieveStatisticsRes;
                    UpdateAchieveStatisticsHandler(result);
                }
            }

            else if (msg.Type == GameMsgType.MSG_S2C_EquipTitleRes)
            {
                if (null != OnEquipTitleRes) OnEquipTitleRes(msg as GameMsg_S2C_EquipTitleRes);
            }

            else if (msg.Type == GameMsgType.MSG_S2C_UpdateTitleRes)
            {
                if (null != OnUpdateTitleRes) OnUpdateTitleRes(msg as GameMsg_S2C_UpdateTitleRes);
            }
            else
                CSingleton<CTrace>.Singleton.warn("AchievementProgresser ingore msg, msg type = {0}", msg.Type.ToString());
        }
        #endregion
    }
}
