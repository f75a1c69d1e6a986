/*
 * Defines the charge check exchange. The client sends a charge ID, a device ID string and an iOS
 * flag, and the server replies with a result code, the charge ID and an account ID. The request's
 * fields are set through its constructor and written in that order; the reply's fields are read in
 * a fixed order.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_CheckCharge : GameMsgBase
    {
        public GameMsg_C2S_CheckCharge(ushort chargeID, string deviceID, bool isIOS)
            : base(GameMsgType.MSG_ACCOUNT_C2S_CheckCharge)
        {
            m_nChargeID = chargeID;
            m_strDeviceID = deviceID;
            m_bIOS = isIOS;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nChargeID);
            // String encoding is left to NetWriteBuffer.PutString; on the wire the device ID sits
            // between the 16-bit charge ID and the bool.
            DataOut.PutString(m_strDeviceID);
            DataOut.PutBool(m_bIOS);

            return true;
        }

        public ushort m_nChargeID;
        public string m_strDeviceID;
        public bool m_bIOS;
    }

    public class GameMsg_S2C_CheckChargeRes : GameMsgBase
    {               
        public static GameMsg_S2C_CheckChargeRes CreateMsg()
        { return new GameMsg_S2C_CheckChargeRes(); }
        public GameMsg_S2C_CheckChargeRes()
            : base(GameMsgType.MSG_ACCOUNT_S2C_CheckChargeRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Reply layout: a 32-bit result code, a 16-bit charge ID, then a 32-bit account ID.
            m_nMsgCode = DataIn.GetUInt();
            m_nChargeID = DataIn.GetUShort();
            m_nAccountID = DataIn.GetUInt();
            return true;
        }

        public uint m_nMsgCode;
        public ushort m_nChargeID;
        public uint m_nAccountID;
    }
}
