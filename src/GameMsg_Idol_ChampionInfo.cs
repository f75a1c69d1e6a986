/*
 * Requests the champion information and decodes the reply. The reply holds a status byte, the
 * worship id, the full champion group with its members, and then a counted map of worship counts.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 冠军信息请求
    /// </summary>
    public sealed class GameMsg_C2S_Idol_ChampionInfo : GameMsgBase
    {
        public GameMsg_C2S_Idol_ChampionInfo() : base(GameMsgType.MSG_C2S_Idol_ChampionInfo)
        {
        }
    }

    /// <summary>
    /// 冠军信息请求的返回
    /// </summary>
    public sealed class GameMsg_S2C_Idol_ChampionInfoRes : GameMsgBase
    {
        public byte m_Status = 0;
        public uint m_nWorshipID = 0;
        /// <summary>
        /// Created up front so doDecode can fill it in place instead of replacing it.
        /// </summary>
        public IdolGroupListInfo m_groupInfo = new IdolGroupListInfo();
        public System.Collections.Generic.Dictionary<uint, uint> m_dicWorshipCount = new System.Collections.Generic.Dictionary<uint, uint>();

        public GameMsg_S2C_Idol_ChampionInfoRes()
            : base(GameMsgType.MSG_S2C_Idol_ChampionInfoRes)
        {
        }

        public static GameMsg_S2C_Idol_ChampionInfoRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_ChampionInfoRes();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_Status = DataIn.GetByte();
            m_nWorshipID = DataIn.GetUInt();
            m_groupInfo.doDecode(DataIn);
            ushort count = DataIn.GetUShort();
            for (int i = 0; i < count; ++i)
                m_dicWorshipCount.Add(DataIn.GetUInt(), DataIn.GetUInt());
            return true;
        }
    }
}
