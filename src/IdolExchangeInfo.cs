/*
 * Holds one exchange entry, decoded as a uint id followed by a status byte.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	public class IdolExchangeInfo
	{
		public uint exchangeId;
		public bool isExchanged;
		public bool doDecode(NetReadBuffer DataIn)
		{
			exchangeId = DataIn.GetUInt ();
			// Only a byte of exactly 1 counts as exchanged, so 0 and 2 both give false.
			isExchanged = DataIn.GetByte () == 1;
			return true;
		}
	}

}
