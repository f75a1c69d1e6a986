/*
 * Routes check-in server messages to callbacks set by the owner. RegMsgConstruct registers
 * builders for the info push and the three result types with the shared map on the CGameClient
 * singleton. ContainsMsgProcesser claims any type whose masked system bits equal the check-in
 * category. DispatchMsg casts each message to its class and calls the matching callback when it is
 * assigned. Unassigned callbacks drop their messages without notice, and check-in types with no
 * branch are logged as warnings.
 */
using UnityGMClient;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class CheckInMsgProcesser : IMsgProcesser
    {
        #region 回调

		/// <summary>
		/// These delegates stay null until the owner assigns them. DispatchMsg checks each one for
		/// null before calling it.
		/// </summary>
		public CClientCore.PushMsgGetCheckInInfoHandle onPushMsgGetCheckInfoInfo;

		public CClientCore.MsgCallbackCheckInHandle onCheckInCallback;

		public CClientCore.MsgCallbackFillCheckInHandle onFillCheckInCallback;

        public CClientCore.MsgCallbackGetCumulativeCheckInHandle onGetCumulativeCheckInCallback;

        #endregion

        public void RegMsgConstruct()
        {
            // Each message type is mapped to the CreateMsg that builds an empty instance of its
            // class. The type tested in DispatchMsg must pair with the same class for the cast to
            // succeed.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_GetCheckInInfo, new MsgMap.MsgConstruct(GameMsg_S2C_GetCheckInInfo.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CheckIn_ActRes, new MsgMap.MsgConstruct(GameMsg_S2C_CheckIn.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CheckIn_RenewRes, new MsgMap.MsgConstruct(GameMsg_S2C_FillCheckIn.CreateMsg));
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_CheckIn_GetTargetRewardRes, new MsgMap.MsgConstruct(GameMsg_S2C_CheckIn_Reward.CreateMsg));
        }

        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            ushort cmdMsgType = (ushort)msgType;
            // Masking with MSG_SYSTEM_MASK keeps only the category bits. Any type in the check-in
            // category is claimed here, even one with no branch below.
            if ((cmdMsgType & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_CHECKIN)
                return true;
            else
                return false;
        }

        public void DispatchMsg(GameMsgBase msg)
        {
            // The result callbacks receive the decoded message as it is. Reward fields are null
            // whenever the message code was nonzero, so the callbacks must check for that.
            if (msg.Type == GameMsgType.MSG_S2C_GetCheckInInfo)
            {
                GameMsg_S2C_GetCheckInInfo checkInInfo = msg as GameMsg_S2C_GetCheckInInfo;

                if (null != onPushMsgGetCheckInfoInfo) onPushMsgGetCheckInfoInfo(checkInInfo);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_CheckIn_ActRes)
            {
                GameMsg_S2C_CheckIn checkInInfo = msg as GameMsg_S2C_CheckIn;

                if (null != onCheckInCallback) onCheckInCallback(checkInInfo);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_CheckIn_RenewRes)
            {
                GameMsg_S2C_FillCheckIn checkInInfo = msg as GameMsg_S2C_FillCheckIn;

                if (null != onFillCheckInCallback) onFillCheckInCallback(checkInInfo);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_CheckIn_GetTargetRewardRes)
            {
                GameMsg_S2C_CheckIn_Reward checkInInfo = msg as GameMsg_S2C_CheckIn_Reward;

                if (null != onGetCumulativeCheckInCallback) onGetCumulativeCheckInCallback(checkInInfo);
            }
            else
                CSingleton<CTrace>.Singleton.warn("CheckInMsgProcesser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
