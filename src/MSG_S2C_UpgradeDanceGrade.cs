/*
 * Decodes the server's grade-upgrade message, whose whole body is a ushort count followed by that
 * many reward items. It has no result code, so the list is always read. CreateMsg supplies
 * instances to the message map.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class MSG_S2C_UpgradeDanceGrade : GameMsgBase
    {
        public List<RewardItemElem> m_listRewardItem = new List<RewardItemElem>();

        public MSG_S2C_UpgradeDanceGrade()
            : base(GameMsgType.MSG_S2C_UpgradeDanceGrade)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // A count of 0 yields an empty list.
            ushort nCount = DataIn.GetUShort();
            for (int i = 0; i < nCount; ++i)
            {
                RewardItemElem elem = new RewardItemElem();
                elem.doDecode(DataIn);
                m_listRewardItem.Add(elem);
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new MSG_S2C_UpgradeDanceGrade();
        }
    }
}
