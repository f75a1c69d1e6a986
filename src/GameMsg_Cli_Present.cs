/*
 * Client-side wire formats for presents: a request for the player's present holdings, a message
 * that sends a present to another player, and the server's replies. Outgoing types write their
 * fields in doEncode, and incoming types fill theirs in doDecode, reading from a NetReadBuffer in
 * a fixed order that has to match the server's layout. The holdings push nests a counted list of
 * CPresentInfo records inside CRolePresentInfo, keyed by present ID. Incoming types offer a static
 * CreateMsg that returns a fresh, empty instance to decode into.
 */
using System.Collections.Generic;
using UnityGMClient;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class CPresentInfo
    {
        public uint PresentID;
        public uint Count;
        /// <summary>
        /// Reads the ID first and then the count, so swapping these reads would mis-assign every
        /// record.
        /// </summary>
        public void doDecode(NetReadBuffer DataIn)
        {
            PresentID = DataIn.GetUInt();
            Count = DataIn.GetUInt();
        }
    };

    public class CRolePresentInfo
    {
        /// <summary>
        /// Keyed by PresentID and filled only by doDecode, which appends to the map without
        /// clearing it.
        /// </summary>
        public Dictionary<uint, CPresentInfo> MapPresent = new Dictionary<uint, CPresentInfo>();
        public void doDecode(NetReadBuffer DataIn)
        {
            // A ushort count comes before the records, so at most 65535 can follow, and a count of
            // 0 leaves the map empty.
            ushort Count = DataIn.GetUShort();
            for(int i = 0; i < Count; i++)
            {
                CPresentInfo kInfo = new CPresentInfo();
                kInfo.doDecode(DataIn);
                // Dictionary.Add throws if the same PresentID appears twice in one push.
                MapPresent.Add(kInfo.PresentID, kInfo);
            }
        }
    };
    public class GameMSG_C2S_RequirePresentInfo : GameMsgBase
    {
        public GameMSG_C2S_RequirePresentInfo() : base(GameMsgType.MSG_C2S_RequirePresentInfo)
        {
        }
        /// <summary>
        /// The request has no body, so no fields are written and encoding always reports success.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }  
    };

    public class GameMSG_S2C_PushPresentInfo : GameMsgBase
    {
        public CRolePresentInfo InfoRolePresent = new CRolePresentInfo();
        public GameMSG_S2C_PushPresentInfo() : base(GameMsgType.MSG_S2C_PushPresentInfo)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            InfoRolePresent.doDecode(DataIn);
            return true;
        }
        public static GameMsgBase CreateMsg()
        {
            return new GameMSG_S2C_PushPresentInfo();
        }
    };

    public class GameMSG_C2S_SendPresent : GameMsgBase
    {
        public uint ReceiverID;
        public uint PresentID;
        public uint Count;
        public GameMSG_C2S_SendPresent() : base(GameMsgType.MSG_C2S_SendPresent)
        {
        }
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Fields go out as ReceiverID, PresentID, Count. A null buffer skips the writes, but
            // the method still returns true.
            if (null != DataOut)
            {
                DataOut.PutUInt(ReceiverID);
                DataOut.PutUInt(PresentID);
                DataOut.PutUInt(Count);
            }

            return true;
        }
    };

    public class GameMSG_S2C_SendPresentResult : GameMsgBase
    {
        public byte ErrorCode;
        public GameMSG_S2C_SendPresentResult() : base(GameMsgType.MSG_S2C_SendPresentResult)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            ErrorCode = DataIn.GetByte();
            return true;
        }
        public static GameMsgBase CreateMsg()
        {
            return new GameMSG_S2C_SendPresentResult();
        }
    }
    public class GameMSG_S2C_MSG_S2C_PlayPresentShow : GameMsgBase
    {
        public uint SenderID;
        public uint ReceiverID;
        public uint PresentID;
        public uint PresentCount;
        public GameMSG_S2C_MSG_S2C_PlayPresentShow(): base(GameMsgType.MSG_S2C_PlayPresentShow)
        {
        }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            SenderID = DataIn.GetUInt();
            ReceiverID = DataIn.GetUInt();
            PresentID = DataIn.GetUInt();
            PresentCount = DataIn.GetUInt();
            return true;
        }
        /// <summary>
        /// Unlike the other factories here, this one returns the concrete type rather than
        /// GameMsgBase.
        /// </summary>
        public static GameMSG_S2C_MSG_S2C_PlayPresentShow CreateMsg()
        {
            return new GameMSG_S2C_MSG_S2C_PlayPresentShow();
        }
    }
}
