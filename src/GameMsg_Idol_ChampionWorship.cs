/*
 * Sends a worship action for a given id and decodes the result. The result is a code, the echoed
 * worship id, and a counted list of reward items that each decode themselves.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_C2S_Idol_Worship
	/// </summary>
    public sealed class GameMsg_C2S_Idol_Worship : GameMsgBase
    {
        /// <summary>
        /// Set only through the constructor, so the id cannot change after the message is built.
        /// </summary>
        private uint m_nWorshipID = 0;

        public GameMsg_C2S_Idol_Worship(uint worshipId)
            : base(GameMsgType.MSG_C2S_Idol_Worship)
        {
            this.m_nWorshipID = worshipId;
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nWorshipID);
            return true;
        }
    }

    /// <summary>
    /// GameMsg_S2C_Idol_WorshipRes
    /// </summary>
    public sealed class GameMsg_S2C_Idol_WorshipRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public uint m_nWorshipID;
        /// <summary>
        /// Starts empty and gains one entry per reward read, so a count of zero leaves it empty.
        /// </summary>
        public System.Collections.Generic.List<RewardItemElem> m_RewardLsit = new System.Collections.Generic.List<RewardItemElem>();
        public GameMsg_S2C_Idol_WorshipRes()
            : base(GameMsgType.MSG_S2C_Idol_WorshipRes)
        {
        }

        public static GameMsg_S2C_Idol_WorshipRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_WorshipRes();
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nWorshipID = DataIn.GetUInt();
            ushort count = DataIn.GetUShort();
            for (int i = 0; i < count;++i)
            {
                var elem = new RewardItemElem();
                elem.doDecode(DataIn);
                m_RewardLsit.Add(elem);
            }
            return true;
        }
    }
}
