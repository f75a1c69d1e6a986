/*
 * Decodes the server's list of items the player has already bought into mapItem. The list is a
 * ushort count, then that many pairs of a uint item id and a ushort value.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_PurchaseShopInfo : GameMsgBase
    {
        public GameMsg_S2C_PurchaseShopInfo()
            : base(GameMsgType.MSG_S2C_PurchaseShopInfo)
        {
         
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            ushort sizeOfItems = DataIn.GetUShort();
            for (int i = 0; i < sizeOfItems; ++i)
            {
                 // C# evaluates arguments left to right, so the uint key is read before the ushort
                 // value. Add throws on a key already in the map, including keys left from an
                 // earlier decode.
                 mapItem.Add(DataIn.GetUInt(),DataIn.GetUShort());
            }
            return true;
        }

        static public GameMsgBase CreateMsg() { return new GameMsg_S2C_PurchaseShopInfo(); }

        //保存玩家已购买的商品信息
        public Dictionary<uint, ushort> mapItem = new Dictionary<uint, ushort>();
    }
}
