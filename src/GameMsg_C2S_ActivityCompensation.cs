/*
 * Messages for a compensation activity. An empty request fetches the list of available
 * compensations, and each entry is decoded by CompensationInfo. A second request names one entry
 * by its byte ID, and its reply carries only a result code. The info reply and CompensationInfo
 * read from one shared buffer, so entries are consumed in sequence and each begins exactly where
 * the previous one ended.
 */
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
	public class GameMsg_C2S_GetActivityCompensationInfo : GameMsgBase
	{
        public GameMsg_C2S_GetActivityCompensationInfo():base(GameMsgType.MSG_C2S_GetActivityCompensationInfo)
        {}
	}

    /// <summary>
    /// One compensation entry decoded straight from the wire; its constructor moves the buffer past
    /// the whole entry.
    /// </summary>
    public class CompensationInfo
    {
        public byte m_nID;
        public List<RewardItemElem> m_listItems;
        public string m_strText;
        public string m_strName;
        public string m_strPic;
        public string m_strStartTime;

        /// <summary>
        /// Wire order is: byte ID, ushort item count, that many RewardItemElem records, then four
        /// UTF-8 strings for text, name, picture and start time. Changing the order of these reads
        /// would shift every later field.
        /// </summary>
        public CompensationInfo(Network.Utility.NetReadBuffer DataIn)
        {
            m_nID = DataIn.GetByte();
            ushort nItemNum = DataIn.GetUShort();
            m_listItems = new List<RewardItemElem>();
            for (ushort i = 0; i < nItemNum; ++i)
            {
                RewardItemElem item = new RewardItemElem();
                item.doDecode(DataIn);
                m_listItems.Add(item);
            }

            m_strText = DataIn.GetUTF8String();
            m_strName = DataIn.GetUTF8String();
            m_strPic  = DataIn.GetUTF8String();
            m_strStartTime = DataIn.GetUTF8String();
        }
    }

	public class GameMsg_S2C_GetActivityCompensationInfoRes : GameMsgBase
	{
        public uint m_nMsgCode;

        public List<CompensationInfo> m_listInfo;

        public static GameMsg_S2C_GetActivityCompensationInfoRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityCompensationInfoRes();
        }

        public GameMsg_S2C_GetActivityCompensationInfoRes():base(GameMsgType.MSG_S2C_GetActivityCompensationInfoRes)
        {}

        /// <summary>
        /// After the result code, a ushort count gives how many CompensationInfo entries follow
        /// back to back; zero leaves an empty list.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            ushort nListNum = DataIn.GetUShort();
            m_listInfo = new List<CompensationInfo>();
            for (ushort i = 0; i < nListNum; ++i)
            {
                m_listInfo.Add(new CompensationInfo(DataIn));
            }

            return true;
        }
	}
	
	public class GameMsg_C2S_GetActivityCompensation : GameMsgBase
	{
        public byte m_nCompensationID;

        public GameMsg_C2S_GetActivityCompensation(byte compensationID):base(GameMsgType.MSG_C2S_GetActivityCompensation)
        {
            m_nCompensationID = compensationID;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // The ID goes out as a single byte, so only IDs 0 to 255 can be requested.
            DataOut.PutByte(m_nCompensationID);
            return true;
        }
	}
	
	public class GameMsg_S2C_GetActivityCompensationRes : GameMsgBase
	{
        public uint m_nMsgCode;

        public static GameMsg_S2C_GetActivityCompensationRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityCompensationRes();
        }

        public GameMsg_S2C_GetActivityCompensationRes():base(GameMsgType.MSG_S2C_GetActivityCompensationRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }
	}
}
