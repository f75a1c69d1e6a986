/*
 * Decodes a server message that fills Settings with player settings. The payload is a ushort
 * count, then that many pairs of a one-byte setting type and a ushort value. Each pair is stored
 * under its type.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMSG_S2C_SendPlayerSetting : GameMsgBase
    {
        public GameMSG_S2C_SendPlayerSetting()
            : base(GameMsgType.MSG_S2C_SendPlayerSetting)
        {
        }
            
        public override bool doDecode(NetReadBuffer DataIn)
        {
            ushort sizeOfItems = DataIn.GetUShort();
            for (int i = 0; i < sizeOfItems; ++i)
            {
                byte type = DataIn.GetByte();
                ushort value = DataIn.GetUShort();
                EPlayerSetting Setting = (EPlayerSetting)type;
                // The indexer overwrites, so a repeated type keeps its last value. Entries from an
                // earlier decode on the same instance are kept.
                Settings[Setting] = value;
            }
                
            return true;
        }
            
        static public GameMSG_S2C_SendPlayerSetting CreateMsg() { return new GameMSG_S2C_SendPlayerSetting(); }
            
        public Dictionary<EPlayerSetting, ushort> Settings = new Dictionary<EPlayerSetting, ushort>();
    }
}
