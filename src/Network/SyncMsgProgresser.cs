/*
 * Routes a group of server broadcasts about roles and sprites to callbacks set by the client.
 * RegMsgConstruct gives the shared CGameClient message map one factory for each handled type.
 * ContainsMsgProcesser claims a whole range of type ids by mask. DispatchMsg matches the decoded
 * message's type, casts it and invokes the matching callback. The callbacks start null and are
 * assigned by outside code, and a message whose callback is unset is dropped without a warning.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class SyncMsgProgresser : IMsgProcesser
    {
        /// <summary>
        /// Each callback field pairs with one branch in DispatchMsg, so adding a type needs a
        /// field, a factory registration and a branch.
        /// </summary>
        public CClientCore.NotifyUpdateRoomRoleName updateRoomRoleName = null;
        public CClientCore.NotifyUpdateRoomRoleLevel updateRoomRoleLevel = null;
        public CClientCore.PushMsgRefreshItemForOther refreshItemForOther = null;
        public CClientCore.PushMsgRoleVIPInfoChangedNew roleVIPInfoChangedNew = null;
        public CClientCore.NotifySpriteRefreshPoint spriteRefreshPoint = null;             //下发萌萌币刷新点
        public CClientCore.NotifySpriteRefreshPointState spriteRefreshPointState = null;   //同步刷新点状态
        public CClientCore.NotifySpriteInfo spriteInfo = null;                          //同步萌宠基本信息
        public CClientCore.NotifySpriteUsingStarSkill spriteUsingStarSkill = null;      //同步萌宠技能状态
        /// <summary>
        /// Unlike the other fields, this is a plain Action of the concrete message type.
        /// </summary>
        public System.Action<GameMsg_S2C_NotifyEquipedTitle> equipedTitle = null;

        /// <summary>
        /// Registers one factory for each type handled in DispatchMsg, nine in all. A type
        /// registered here without a branch there only reaches the warning at the end.
        /// </summary>
        public void RegMsgConstruct()
        {
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateRoleName, GameMsg_S2C_UpdateRoleName.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_UpdateRoleLevel, GameMsg_S2C_UpdateRoleLevel.CreateMsg);
            // The refresh-item and VIP messages are built from GameMsg_S2C_RefreshItemForOther and
            // GameMsg_S2C_NotifyRoleVIPInfoChanged under their New type ids.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_RefreshItemForOtherNew, GameMsg_S2C_RefreshItemForOther.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyRoleVIPInfoChangedNew, GameMsg_S2C_NotifyRoleVIPInfoChanged.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SyncSpriteRefreshPoint, GameMsg_S2C_SyncSpriteRefreshPoint.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SyncSpriteRefreshPointState, GameMsg_S2C_SyncSpriteRefreshPointState.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SyncSpriteInfo, GameMsg_S2C_SyncSpriteInfo.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_SyncSpriteStarSkill, GameMsg_S2C_SyncSpriteStarSkill.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_NotifyRoleTitleChanged, GameMsg_S2C_NotifyEquipedTitle.CreateMsg);
        }

        /// <summary>
        /// Claims every type whose bits under MSG_SYSTEM_MASK equal MSG_TYPE_NEWROOMBROADCAST.
        /// Types in that group that DispatchMsg does not handle still come here and end in the
        /// warning branch.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            // The enum is narrowed to ushort so it can be combined with the mask constants.
            ushort type = (ushort)msgType;
            if ((type & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_NEWROOMBROADCAST)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Each branch compares msg.Type, then casts with as. If a message of a matching type were
        /// not of the expected class, the callback would receive null.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            if (msg.Type == GameMsgType.MSG_S2C_UpdateRoleName)
            {
                GameMsg_S2C_UpdateRoleName pMsg = msg as GameMsg_S2C_UpdateRoleName;

                if (null != updateRoomRoleName)
                    updateRoomRoleName(pMsg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_UpdateRoleLevel)
            {
                GameMsg_S2C_UpdateRoleLevel pMsg = msg as GameMsg_S2C_UpdateRoleLevel;

                if (null != updateRoomRoleLevel)
                    updateRoomRoleLevel(pMsg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_RefreshItemForOtherNew)
            {
                GameMsg_S2C_RefreshItemForOther pMsg = msg as GameMsg_S2C_RefreshItemForOther;

                if (null != refreshItemForOther)
                    refreshItemForOther(pMsg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_NotifyRoleVIPInfoChangedNew)
            {
                GameMsg_S2C_NotifyRoleVIPInfoChanged pMsg = msg as GameMsg_S2C_NotifyRoleVIPInfoChanged;

                if (null != roleVIPInfoChangedNew)
                    roleVIPInfoChangedNew(pMsg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SyncSpriteRefreshPoint)
            {
                GameMsg_S2C_SyncSpriteRefreshPoint pMsg = msg as GameMsg_S2C_SyncSpriteRefreshPoint;

                if (null != spriteRefreshPoint)
                    spriteRefreshPoint(pMsg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SyncSpriteRefreshPointState)
            {
                GameMsg_S2C_SyncSpriteRefreshPointState pMsg = msg as GameMsg_S2C_SyncSpriteRefreshPointState;

                if (null != spriteRefreshPointState)
                    spriteRefreshPointState(pMsg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SyncSpriteInfo)
            {
                GameMsg_S2C_SyncSpriteInfo pMsg = msg as GameMsg_S2C_SyncSpriteInfo;

                if (null != spriteInfo)
                    spriteInfo(pMsg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_SyncSpriteStarSkill)
            {
                GameMsg_S2C_SyncSpriteStarSkill pMsg = msg as GameMsg_S2C_SyncSpriteStarSkill;

                if (null != spriteUsingStarSkill)
                    spriteUsingStarSkill(pMsg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_NotifyRoleTitleChanged)
            {
                if (null != equipedTitle)
                    equipedTitle(msg as GameMsg_S2C_NotifyEquipedTitle);
            }
            else
            {
                // Types claimed by the mask but not matched above are logged and dropped.
                CSingleton<CTrace>.Singleton.warn("SyncMsgProgresser ingore msg, msg type = {0}", msg.Type.ToString());
            }
        }
    }
}
