/*
 * Gift code redemption. The request carries one code string, and the reply decodes a uint result
 * code followed by a ushort reward ID.
 */
using UnityGMClient.Network;

namespace UnityGMClient
{
    public class GameMsg_C2S_GetGiftCodeReward : GameMsgBase
    {
        /// <summary>
        /// Set once in the constructor and read only by doEncode.
        /// </summary>
        string m_strCode;
        public GameMsg_C2S_GetGiftCodeReward(string code) : base(GameMsgType.MSG_C2S_GetGiftCodeReward)
        {
            m_strCode = code;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // The code string is the entire request payload, written with PutString.
            DataOut.PutString(m_strCode);
            return true;
        }
    }

    public class GameMsg_S2C_GetGiftCodeRewardRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public ushort m_nRewardId;

        public static GameMsg_S2C_GetGiftCodeRewardRes CreateMsg()
        {
            return new GameMsg_S2C_GetGiftCodeRewardRes();
        }

        public GameMsg_S2C_GetGiftCodeRewardRes():base(GameMsgType.MSG_S2C_GetGiftCodeRewardRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            // The result code is read before the reward ID, matching the wire order.
            m_nMsgCode = DataIn.GetUInt();
            m_nRewardId = DataIn.GetUShort();
            return true;
        }
    }
}
