/*
 * Reads the full set of sprite refresh points, keyed by grid index. The payload is a ushort count,
 * then for each point a ushort grid index followed by that point's own encoded data.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 下发萌宠刷新点信息
    /// </summary>
    public class GameMsg_S2C_SyncSpriteRefreshPoint : GameMsgBase
    {
        public Dictionary<ushort, SpriteRefreshPoint> m_mapPoints = new Dictionary<ushort, SpriteRefreshPoint>();    //grid index -> point info
        public GameMsg_S2C_SyncSpriteRefreshPoint()
            : base(GameMsgType.MSG_S2C_SyncSpriteRefreshPoint)
        {
           
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                ushort nPointNum = DataIn.GetUShort();
                for (int i = 0; i < nPointNum; ++i)
                {
                    SpriteRefreshPoint info = new SpriteRefreshPoint();
                    ushort nGrid = DataIn.GetUShort();
                    info.doDecode(DataIn);
                    // Dictionary.Add throws an ArgumentException on a key that is already present.
                    // This happens on a repeated grid index within one payload, or on decoding
                    // twice into the same instance. A count of 2 with grids 5 and 9 yields keys 5
                    // and 9.
                    m_mapPoints.Add(nGrid, info);
                }  
                return true;
            }

            return false;
        }
        
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_SyncSpriteRefreshPoint();
        }
    }
}
