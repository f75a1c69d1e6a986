/*
 * Messages for a horn activity. An empty request returns a map from byte type to a ushort value,
 * plus a list of byte IDs. A reward request sends one byte ID, and its reply holds only a result
 * code.
 */
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
	public class GameMsg_C2S_GetActivityHornInfo : GameMsgBase
	{
        public GameMsg_C2S_GetActivityHornInfo():base(GameMsgType.MSG_C2S_GetActivityHorn)
        {}
	}

	public class GameMsg_S2C_GetActivityHornInfoRes : GameMsgBase
	{
        public uint m_nMsgCode;
        public ushort m_nActivityId;
        public Dictionary<byte, ushort> m_mapHornRecord;
        public List<byte> m_setRecvRecord;

        public static GameMsg_S2C_GetActivityHornInfoRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityHornInfoRes();
        }

        public GameMsg_S2C_GetActivityHornInfoRes():base(GameMsgType.MSG_S2C_GetActivityHornRes)
        {}

        /// <summary>
        /// After the code and activity ID, two sections are decoded back to back. First comes a
        /// ushort count of byte-key and ushort-value pairs, then a ushort count of single bytes.
        /// For each pair the key is read before the value, since C# evaluates the indexer argument
        /// first. Repeated keys overwrite in the map, while the list keeps duplicates in arrival
        /// order.
        /// </summary>
        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            m_nActivityId = DataIn.GetUShort();
            ushort nTypeCount = DataIn.GetUShort();
            m_mapHornRecord = new Dictionary<byte, ushort>();
            for (int i = 0; i < nTypeCount; ++i)
                m_mapHornRecord[DataIn.GetByte()] = DataIn.GetUShort();

            ushort nRecvCount = DataIn.GetUShort();
            m_setRecvRecord = new List<byte>();
            for (int i = 0; i < nRecvCount; ++i)
                m_setRecvRecord.Add(DataIn.GetByte());

            return true;
        }
	}
	
	public class GameMsg_C2S_GetActivityHornReward : GameMsgBase
	{
        public byte m_nId;
        public GameMsg_C2S_GetActivityHornReward(byte id) : base(GameMsgType.MSG_C2S_GetActivityHornReward)
        {
            m_nId = id;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // A single byte, so IDs run from 0 to 255.
            DataOut.PutByte(m_nId);
            return true;
        }
	}
	
	public class GameMsg_S2C_GetActivityHornRewardRes : GameMsgBase
	{
        public uint m_nMsgCode;

        public static GameMsg_S2C_GetActivityHornRewardRes CreateMsg()
        {
            return new GameMsg_S2C_GetActivityHornRewardRes();
        }

        public GameMsg_S2C_GetActivityHornRewardRes() : base(GameMsgType.MSG_S2C_GetActivityHornRewardRes)
        {}

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }
	}
}
