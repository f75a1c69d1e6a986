/*
 * Fetches the idol notice list and claims a notice's reward. The list reply carries a one-byte
 * m_nGotCount ahead of a counted run of IdolNotice records, each of which decodes itself from the
 * buffer. The reward request sends a 16-bit notice id, and its reply echoes that id before the
 * result code.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_C2S_Idol_GetNoticeList
	/// </summary>
	 public class GameMsg_C2S_Idol_GetNoticeList : GameMsgBase
	{
		public GameMsg_C2S_Idol_GetNoticeList() : base(GameMsgType.MSG_C2S_Idol_GetNoticeList)
		{
		}
	}
	/// <summary>
	/// GameMsg_S2C_Idol_GetNoticeListRes
	/// </summary>
	 public class GameMsg_S2C_Idol_GetNoticeListRes : GameMsgBase
	{
		public List<IdolNotice> noticeList = new List<IdolNotice>();
	    /// <summary>
	    /// Read first in doDecode, before the notice count, and stays 0 until a reply is decoded.
	    /// </summary>
	    public byte m_nGotCount = 0;

		public GameMsg_S2C_Idol_GetNoticeListRes() : base(GameMsgType.MSG_S2C_Idol_GetNoticeListRes)
		{
		}

		public static GameMsg_S2C_Idol_GetNoticeListRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_GetNoticeListRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
            m_nGotCount = DataIn.GetByte();
			// The count is an unsigned 16-bit value, so there are at most 65,535 notices, and zero
			// leaves noticeList empty.
			var count = DataIn.GetUShort();
			for (int i = 0; i < count; i++)
			{
				var notice = new IdolNotice();
				notice.doDecode(DataIn);
				noticeList.Add(notice);
			}

			return true;
		}
	}
    /// <summary>
    ///  GameMsg_C2S_Idol_GetNoticeReward
    /// </summary>
    public class GameMsg_C2S_Idol_GetNoticeReward : GameMsgBase
    {
        public ushort noticeId;
        public GameMsg_C2S_Idol_GetNoticeReward() : base(GameMsgType.MSG_C2S_Idol_GetNoticeReward)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(noticeId);
            return true;
        }
    }
    /// <summary>
    /// GameMsg_S2C_Idol_GetNoticeRewardRes
    /// </summary>
    public class GameMsg_S2C_Idol_GetNoticeRewardRes : GameMsgBase
    {
        public ushort noticeId;
        public uint code;
        public GameMsg_S2C_Idol_GetNoticeRewardRes() : base(GameMsgType.MSG_S2C_Idol_GetNoticeRewardRes)
        {
        }
        public static GameMsg_S2C_Idol_GetNoticeRewardRes CreateMsg()
        {
            return new GameMsg_S2C_Idol_GetNoticeRewardRes();
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The echoed id comes before the code, so these two reads must stay in this order to
            // line up with the bytes.
            noticeId = DataIn.GetUShort();
            code = DataIn.GetUInt();
            return true;
        }
    }
}
