/*
 * Facebook share reward exchange: a request with no payload fields, and a reply that decodes only
 * a uint result code. Both classes are built through a static CreatMsg factory. The request's
 * doDecode override reads nothing from the buffer and returns true.
 */
namespace UnityGMClient
{
    public class GameMsg_C2S_GetFacebookShareReward : Network.GameMsgBase
    {
        public static GameMsg_C2S_GetFacebookShareReward CreatMsg()
        {
            return new GameMsg_C2S_GetFacebookShareReward();
        }

        public GameMsg_C2S_GetFacebookShareReward() : base(Network.GameMsgType.MSG_C2S_GetFacebookShareReward)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            return true;
        }
    }

    public class GameMsg_S2C_GetFacebookShareRewardRes : Network.GameMsgBase
    {
        public uint m_nMsgCode;

        public static GameMsg_S2C_GetFacebookShareRewardRes CreatMsg()
        {
            return new GameMsg_S2C_GetFacebookShareRewardRes();
        }

        public GameMsg_S2C_GetFacebookShareRewardRes() : base(Network.GameMsgType.MSG_S2C_GetFacebookShareRewardRes)
        {
        }

        /// <summary>
        /// The result code is the whole reply body.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }
    }
}
