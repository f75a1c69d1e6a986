/*
 * Defines a request to buy a shop item by uint purchase id, and a reply that decodes one error
 * byte. The reply has CreateMsg for the receiving side.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_PurchaseShopItem : GameMsgBase
    {
        public GameMsg_C2S_PurchaseShopItem()
            : base(GameMsgType.MSG_C2S_PurchaseShopItem)
        {
            
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The purchase id is the only body field, and it is 0 unless it is set first.
            DataOut.PutUInt(nPurchaseID);
            return true;
        }

        public uint nPurchaseID;
    };

    public class GameMsg_S2C_PurchaseShopItem : GameMsgBase
    {
        public GameMsg_S2C_PurchaseShopItem()
            : base(GameMsgType.MSG_S2C_PurchaseShopItem)
        {

        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            errorCode = DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg() { return new GameMsg_S2C_PurchaseShopItem(); }
        public byte errorCode;
    };
}
