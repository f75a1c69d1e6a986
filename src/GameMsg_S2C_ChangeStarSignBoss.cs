/*
 * Carries a request to switch boss, along with the server's success and failure messages. Success
 * echoes a boss ID, and failure carries a uint error code. The boss ID travels as one byte in both
 * directions, so IDs are limited to 0 through 255.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 客户端请求切换Boss
    /// </summary>
    public class GameMsg_C2S_ChangeStarSignBoss : GameMsgBase
    {
        public byte m_nBossID;

        public GameMsg_C2S_ChangeStarSignBoss() : base(GameMsgType.MSG_C2S_ChangeStarSignBoss) { }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The single byte is the whole request payload.
            DataOut.PutByte(m_nBossID);
            return true;
        }
    }

    /// <summary>
    /// 服务器返回切换成功消息
    /// </summary>
	public class GameMsg_S2C_ChangeStarSignBossSuc : GameMsgBase
    {
        public byte m_nBossID;

        public GameMsg_S2C_ChangeStarSignBossSuc() : base(GameMsgType.MSG_S2C_ChangeStarSignBossSuc) { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The ID is read at the same one-byte width the request writes, so it can be compared
            // directly with the m_nBossID that was sent.
            m_nBossID = DataIn.GetByte();
            return true;
        }

        public static GameMsgBase CreateMsg() { return new GameMsg_S2C_ChangeStarSignBossSuc(); }
    }

    public class GameMsg_S2C_ChangeStarSignBossFail : GameMsgBase
    {
        public uint m_nMsgCode;                           //返回错误码

        public GameMsg_S2C_ChangeStarSignBossFail() : base(GameMsgType.MSG_S2C_ChangeStarSignBossFail) { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Unlike the success message, failure carries a 4-byte code instead of a boss ID.
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg() { return new GameMsg_S2C_ChangeStarSignBossFail(); }
    }

}
