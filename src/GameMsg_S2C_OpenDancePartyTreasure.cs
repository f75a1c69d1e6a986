/*
 * Decodes the server's answer to opening a treasure chest: treasure ID, result byte and result
 * text, followed by reward items only when the result is 0. CreateMsg is the constructor the
 * message map uses for this message type.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;


namespace UnityGMClient
{
        /// <summary>
        /// 打开宝箱处理
        /// </summary>
        public class GameMsg_S2C_OpenDancePartyTreasure : GameMsgBase
        {
            public uint m_nTreasureID;
            public byte m_nResult;
            public string m_strResult;

            public List<RewardItemElem> m_listRewardItem = new List<RewardItemElem>();

            public GameMsg_S2C_OpenDancePartyTreasure()
                : base(GameMsgType.MSG_S2C_OpenDancePartyTreasure)
            {
            }

            public override bool doDecode(NetReadBuffer DataIn)
            {
                m_nTreasureID = DataIn.GetUInt();
                m_nResult = DataIn.GetByte();
                m_strResult = DataIn.GetPerfixString();

                // On a nonzero result the packet has no item section, so m_listRewardItem stays
                // empty.
                if (0 == m_nResult)
                {
                    // The item count is a ushort, and each RewardItemElem reads its own fields
                    // from the buffer in turn.
                    ushort nCount = DataIn.GetUShort();
                    for (int i = 0; i < nCount; ++i)
                    {
                        RewardItemElem elem = new RewardItemElem();
                        elem.doDecode(DataIn);
                        m_listRewardItem.Add(elem);
                    }
                }

                return true;
            }

            //创建
            public static GameMsgBase CreateMsg()
            {
                return new GameMsg_S2C_OpenDancePartyTreasure();
            }
        }
}
