/*
 * Reads one refresh point's new state: a ushort point index, then a state byte. It returns false
 * without reading when the buffer is null.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 同步刷新点状态
    /// </summary>
    public class GameMsg_S2C_SyncSpriteRefreshPointState : GameMsgBase
    {
        public GameMsg_S2C_SyncSpriteRefreshPointState()
            : base(GameMsgType.MSG_S2C_SyncSpriteRefreshPointState)
        {

        }

        public ushort m_nPoint;
        public ESpriteRefreshPointState m_nState;
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                m_nPoint = DataIn.GetUShort();
                // The byte is cast straight to ESpriteRefreshPointState, so a value with no named
                // member still casts without error and reaches handlers as is.
                m_nState = (ESpriteRefreshPointState)DataIn.GetByte();
                return true;
            }
            return false;
        }
        
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_SyncSpriteRefreshPointState();
        }
    }
}
