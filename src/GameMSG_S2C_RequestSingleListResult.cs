/*
 * Decodes the server's single-player list. The layout is an error string, then a ushort count,
 * then that many CSinglesInfo records read one after another from the same buffer.
 */
using System.Collections.Generic;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMSG_S2C_RequestSingleListResult : UnityGMClient.Network.GameMsgBase
    {
        public string m_strError;
        public List<CSinglesInfo> m_listSingles = new List<CSinglesInfo>();

        public GameMSG_S2C_RequestSingleListResult() : base(UnityGMClient.Network.GameMsgType.MSG_S2C_RequestSingleListResult)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_strError = DataIn.GetUTF8String();
            // Clearing first means a reused instance holds only the latest list and does not add
            // to an earlier decode. A count of 0 leaves the list empty.
            m_listSingles.Clear();
            ushort num = DataIn.GetUShort();
            for (int i = 0; i < num; i++)
            {
                m_listSingles.Add(new CSinglesInfo(DataIn));
            }

            return true;
        }

        public static GameMSG_S2C_RequestSingleListResult CreateMsg()
        {
            return new GameMSG_S2C_RequestSingleListResult();
        }

    }
}
