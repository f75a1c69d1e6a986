/*
 * Defines the request and response messages for album rewards, the assisted-player list and
 * starting a piece of music. Each request stores its arguments and writes them in a fixed order in
 * doEncode. Each response reads its fields back in the same order in doDecode, which must match
 * the byte layout the server sends. The static CreateMsg factories return empty instances;
 * StarlightTheatreMsgProgresser registers them so that incoming bytes of each response type can be
 * decoded into the right class.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
    // MSG_C2S_Perform_GetAlbumReward.
    public class GameMsg_C2S_Perform_GetAlbumReward : GameMsgBase
    {
        /// <summary>
        /// Sent as a signed 16-bit value. The reward index is a single byte, so it ranges over 0 to
        /// 255.
        /// </summary>
        private short m_nAlbumID;
        private byte m_nRewardIndex;

        public GameMsg_C2S_Perform_GetAlbumReward(short albumID, byte rewardIndex)
            : base(GameMsgType.MSG_C2S_Perform_GetAlbumReward)
        {
            m_nAlbumID = albumID;
            m_nRewardIndex = rewardIndex;
        }

        /// <summary>
        /// The body is 3 bytes: 2 for the album ID, then 1 for the reward index. Swapping the two
        /// writes would shift every field the server reads.
        /// </summary>
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutShort(m_nAlbumID);
            DataOut.PutByte(m_nRewardIndex);
            return true;
        }
    }

    // MSG_S2C_Perform_GetAlbumRewardRes.
    public class GameMsg_S2C_Perform_GetAlbumRewardRes : GameMsgBase
    {
        public uint m_nMsgCode;

        public GameMsg_S2C_Perform_GetAlbumRewardRes()
            : base(GameMsgType.MSG_S2C_Perform_GetAlbumRewardRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            // The body is only this 32-bit result code. Its values are not interpreted here and
            // are passed as they are to GetAlbumRewardResHandler.
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Perform_GetAlbumRewardRes();
        }
    }

    // MSG_C2S_Perform_GetAssisted.
    public class GameMsg_C2S_Perform_GetAssisted: GameMsgBase
    {
        public GameMsg_C2S_Perform_GetAssisted()
            : base(GameMsgType.MSG_C2S_Perform_GetAssisted)
        {
        }

        /// <summary>
        /// The request has no payload, so the message type alone identifies it.
        /// </summary>
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            return true;
        }
    }
    
    // MSG_S2C_Perform_GetAssistedRes.
    public class GameMsg_S2C_Perform_GetAssistedRes : GameMsgBase
    {
        public uint[] m_setRoleID;

        public GameMsg_S2C_Perform_GetAssistedRes()
            : base(GameMsgType.MSG_S2C_Perform_GetAssistedRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            // A 16-bit count comes first, so at most 65535 role IDs arrive. For example, a count
            // of 2 makes the body 2 bytes plus 2 × 4 bytes.
            ushort nPlayerCount = DataIn.GetUShort();
            // A new array is allocated on every decode. A count of 0 gives an empty array, not
            // null.
            m_setRoleID = new uint[nPlayerCount];

            for (int x = 0; x < nPlayerCount; x++ )
            {
                m_setRoleID[x] = DataIn.GetUInt();
            }
            
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Perform_GetAssistedRes();
        }
    }

    // MSG_C2S_Perform_StartMusic.
    public class GameMsg_C2S_Perform_StartMusic : GameMsgBase
    {
        short m_nAlbumID;
        byte m_nOrderID;
        /// <summary>
        /// The constructor keeps the caller's dictionary reference, so changes the caller makes
        /// before doEncode runs appear in the encoded bytes. The dictionary must not be null when
        /// doEncode runs, because its Count is read there.
        /// </summary>
        Dictionary<uint, byte> m_mapAssistPlayer;

        public GameMsg_C2S_Perform_StartMusic(short albumID, byte orderID, Dictionary<uint, byte> mapAssistPlayer)
            : base(GameMsgType.MSG_C2S_Perform_StartMusic)
        {
            m_nAlbumID = albumID;
            m_nOrderID = orderID;
            m_mapAssistPlayer = mapAssistPlayer;
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutShort(m_nAlbumID);
            DataOut.PutByte(m_nOrderID);

            // The count is truncated to 16 bits, so the map must hold at most 65535 entries for
            // the prefix to match the entries written after it.
            DataOut.PutUShort((ushort)m_mapAssistPlayer.Count);
            // Each entry takes 5 bytes: a 32-bit key, then a one-byte value. Two entries give 2 +
            // 10 = 12 bytes after the order ID.
            foreach (KeyValuePair<uint, byte> kvp in m_mapAssistPlayer)
            {
                DataOut.PutUInt(kvp.Key);
                DataOut.PutByte(kvp.Value);
            }

            return true;
        }
        
    }

    // MSG_S2C_Perform_StartMusicRes.
    public class GameMsg_S2C_Perform_StartMusicRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public uint[] m_setAssistPlayer;

        public GameMsg_S2C_Perform_StartMusicRes()
            : base(GameMsgType.MSG_S2C_Perform_StartMusicRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            // The assist list is read after the result code whatever that code is, so the server
            // must always send the count, even if it is 0.
            m_nMsgCode = DataIn.GetUInt();

            ushort nAssistNumber = DataIn.GetUShort();
            m_setAssistPlayer = new uint[nAssistNumber];

            for (int x = 0; x < nAssistNumber; x++)
            {
                m_setAssistPlayer[x] = DataIn.GetUInt();
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Perform_StartMusicRes();
        }
    }
}
