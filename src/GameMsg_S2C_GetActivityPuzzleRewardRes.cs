/*
 * Decodes the server reply to a puzzle-reward claim: a uint result code followed by the reward ID.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_GetActivityPuzzleRewardRes : GameMsgBase
    {
        public uint m_nMsgCode;     //返回消息码
        public int m_nRewardID;     //奖励ID
        public static GameMsg_S2C_GetActivityPuzzleRewardRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityPuzzleRewardRes();
        }
        public GameMsg_S2C_GetActivityPuzzleRewardRes()
            : base(GameMsgType.MSG_S2C_GetActivityPuzzleRewardRes)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode      = DataIn.GetUInt();
            // The reward ID travels as a single byte and is widened into the int field, so it only
            // ever holds 0 to 255.
            m_nRewardID     = DataIn.GetByte();

            return true;
        }
    }
}
