/*
 * Reads a 16-bit notice id, then one byte cast directly to EIdolNoticeState, so byte values with
 * no named member pass through as they are.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	public class IdolNotice
	{
		public ushort noticeId;
		public EIdolNoticeState state;

		public bool doDecode(NetReadBuffer DataIn)
		{
			noticeId = DataIn.GetUShort ();
			state = (EIdolNoticeState)DataIn.GetByte();
			return true;
		}
	}

}
