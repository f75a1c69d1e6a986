/*
 * Exchanges sit or stand interactions with a room object: the client sends a sit flag and an
 * object index, and the server notifies with the same two fields preceded by the acting role's ID.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_ObjectInterection : GameMsgBase
    {
        public bool sitDown = false;
        /// <summary>
        /// One byte, so indices 0 to 255; 0 is also the default.
        /// </summary>
        public byte index = 0;

        public GameMsg_C2S_ObjectInterection() : base(GameMsgType.MSG_C2S_ObjectInterection)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            DataOut.PutBool(sitDown);
            DataOut.PutByte(index);
            return true;
        }
    }

    public class GameMsg_S2C_NotifyObjectInterection : GameMsgBase
    {
        public uint roleId = 0;
        public bool sitDown = false;
        public byte index = 0;

        public GameMsg_S2C_NotifyObjectInterection() : base(GameMsgType.MSG_S2C_NotifyObjectInterection)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // The role ID precedes the same flag and index the request sends.
            roleId = DataIn.GetUInt();
            sitDown = DataIn.GetBool();
            index = DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyObjectInterection();
        }
    }

}
