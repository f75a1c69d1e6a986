/*
 * Drives the idol exchange shop: fetching the item list with its refresh count, refreshing the
 * list, and exchanging one item by id. The info reply decodes each entry through
 * IdolExchangeInfo.doDecode, which reads an id and an exchanged byte. The refresh reply reads only
 * ids and marks every entry as not yet exchanged. The exchange request takes its id in the
 * constructor, and its reply carries only a result code.
 */
namespace UnityGMClient
{
    using UnityGMClient.Network;
    using UnityGMClient.Network.Utility;
	
	/// <summary>
	/// GameMsg_C2S_Idol_GetExchangeInfo
	/// </summary>
    public sealed class GameMsg_C2S_Idol_GetExchangeInfo : GameMsgBase
	{
        public GameMsg_C2S_Idol_GetExchangeInfo()
            : base(GameMsgType.MSG_C2S_Idol_GetExchangeInfo)
        {
        }
	}

	/// <summary>
	/// GameMsg_S2C_Idol_GetExchangeInfoRes
	/// </summary>
    public sealed class GameMsg_S2C_Idol_GetExchangeInfoRes : GameMsgBase
	{
        /// <summary>
        /// One byte, read ahead of the item count.
        /// </summary>
        public byte m_nRefreshCount = 0;
        public System.Collections.Generic.List<IdolExchangeInfo> m_listExchangeItem = new System.Collections.Generic.List<IdolExchangeInfo>();

	    public GameMsg_S2C_Idol_GetExchangeInfoRes()
            : base(GameMsgType.MSG_S2C_Idol_GetExchangeInfoRes)
	    {
	    }

	    public static GameMsg_S2C_Idol_GetExchangeInfoRes CreateMsg()
	    {
	        return new GameMsg_S2C_Idol_GetExchangeInfoRes();
	    }

	    public override bool doDecode(NetReadBuffer DataIn)
	    {
	        m_nRefreshCount = DataIn.GetByte();

            // Each item takes a uint id and one status byte, so three items take 15 bytes after
            // this count.
            ushort count = DataIn.GetUShort();
            for (int i = 0; i < count;++i )
            {
                var _item = new IdolExchangeInfo();
                _item.doDecode(DataIn);
                m_listExchangeItem.Add(_item);
            }

	        return true;
	    }
	}		
	
	
	/// <summary>
	/// GameMsg_C2S_Idol_ExchangeRefresh
	/// </summary>
    public sealed class GameMsg_C2S_Idol_ExchangeRefresh : GameMsgBase
    {
        public GameMsg_C2S_Idol_ExchangeRefresh()
            : base(GameMsgType.MSG_C2S_Idol_ExchangeRefresh)
        {
        }
    }		
	/// <summary>
	/// GameMsg_S2C_Idol_ExchangeRefreshRes
	/// </summary>
    public sealed class GameMsg_S2C_Idol_ExchangeRefreshRes : GameMsgBase
	{
        public uint m_nMsgCode = 0;
        public byte m_nRefreshCount = 0;
        public System.Collections.Generic.List<IdolExchangeInfo> m_listExchangeItem = new System.Collections.Generic.List<IdolExchangeInfo>();
	    public GameMsg_S2C_Idol_ExchangeRefreshRes()
            : base(GameMsgType.MSG_S2C_Idol_ExchangeRefreshRes)
        {
        }

	    public static GameMsg_S2C_Idol_ExchangeRefreshRes CreateMsg()
	    {
	        return new GameMsg_S2C_Idol_ExchangeRefreshRes();
	    }

	    public override bool doDecode(NetReadBuffer DataIn)
	    {
	        // Unlike the info reply, this reply begins with a result code before the refresh
	        // count.
	        m_nMsgCode = DataIn.GetUInt();
	        
            m_nRefreshCount = DataIn.GetByte();

	        ushort count = DataIn.GetUShort();
	        for (int i = 0; i < count; ++i)
	        {
	            var _item = new IdolExchangeInfo();
	            // Only the id is on the wire for each refreshed item and there is no status byte,
	            // so IdolExchangeInfo.doDecode is not used here. Three items take 12 bytes after
	            // the count.
	            _item.exchangeId = DataIn.GetUInt();
	            // Set explicitly because refreshed entries arrive without a status.
	            _item.isExchanged = false;
	            m_listExchangeItem.Add(_item);
	        }

	        return true;
	    }
	}
	
	/// <summary>
	/// 饭团消息类型
	/// </summary>
	/// <remarks>
	/// GameMsg_C2S_Idol_ExchangeItem
	/// </remarks>
    public sealed class GameMsg_C2S_Idol_ExchangeItem : GameMsgBase
	{
        /// <summary>
        /// Set once in the constructor and written as the entire request body.
        /// </summary>
        private uint m_nExchangeID = 0;

        public GameMsg_C2S_Idol_ExchangeItem(uint exchangeId)
            : base(GameMsgType.MSG_C2S_Idol_ExchangeItem)
	    {
            m_nExchangeID = exchangeId;
	    }

	    public override bool doEncode(NetWriteBuffer DataOut)
	    {
	        DataOut.PutUInt(m_nExchangeID);
	        return true;
	    }
	}

	/// <summary>
	/// GameMsg_S2C_Idol_ExchangeItemRes
	/// </summary>
    public sealed class GameMsg_S2C_Idol_ExchangeItemRes : GameMsgBase
	{
        public uint m_nMsgCode = 0;

	    public GameMsg_S2C_Idol_ExchangeItemRes()
            : base(GameMsgType.MSG_S2C_Idol_ExchangeItemRes)
	    {
	    }

	    public static GameMsg_S2C_Idol_ExchangeItemRes CreateMsg()
	    {
	        return new GameMsg_S2C_Idol_ExchangeItemRes();
	    }

	    public override bool doDecode(NetReadBuffer DataIn)
	    {
	        // The result code is the only field read.
	        m_nMsgCode = DataIn.GetUInt();
	        return true;
	    }
	}	
	
}
