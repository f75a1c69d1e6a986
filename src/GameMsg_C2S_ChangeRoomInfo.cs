/*
 * Defines the room-management messages: leaving a room, changing its name and password, handing
 * over the host role, opening or closing a seat, changing dance settings, switching role type
 * through a dancer flag, and changing a member's room state. Every change except the quit notice
 * comes as a trio: a C2S request that only writes its fields, a Suc reply that decodes the applied
 * values, and a Fail reply that decodes a one-byte error cast to that action's own enum. Each
 * reply's static CreateMsg returns a new, empty instance. Every payload layout is fixed only by
 * the order of the Put and Get calls, so both ends must keep the same order.
 */
using System;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// Decoded when a player leaves; carries the quit type, the leaving player's seat, the host's
    /// state and seat, and the room password.
    /// </summary>
    public class GameMsg_S2C_NotifyQuitePlayer : GameMsgBase
    {
        public ERoomRoleState m_nHostState;
        public Int16 m_nHostPos;
        /// <summary>
        /// The quit type, the seat of -1 and the empty password are placeholders that doDecode
        /// overwrites.
        /// </summary>
        public ERoomQuitType m_nQuitType = ERoomQuitType.ERoomQuitType_Active;
        public Int16 m_nPlayerPos = -1;
        public string m_strPassword = "";

        public GameMsg_S2C_NotifyQuitePlayer() : base(GameMsgType.MSG_S2C_NotifyQuitePlayer)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // Read order differs from declaration order: quit type, player seat, host state, host
            // seat, then the password via GetPerfixString. Reordering any read shifts every field
            // after it.
            m_nQuitType = (ERoomQuitType)(DataIn.GetByte());
            m_nPlayerPos = DataIn.GetShort();
            // The state is read as one byte and cast; values with no ERoomRoleState member are
            // kept as raw numbers.
            m_nHostState = (ERoomRoleState)DataIn.GetByte();
            m_nHostPos = DataIn.GetShort();
            m_strPassword = DataIn.GetPerfixString();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyQuitePlayer();
        }
    }

    /// <summary>
    /// Sends the new name and password together in one request.
    /// </summary>
    public class GameMsg_C2S_ChangeRoomInfo : GameMsgBase
    {
        public string m_strRoomName = "";
        public string m_strRoomPwd = "";

        public GameMsg_C2S_ChangeRoomInfo() : base(GameMsgType.MSG_C2S_ChangeRoomInfo)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            // Both strings are always written, name first; an unset field goes out as its empty
            // default.
            DataOut.PutString(m_strRoomName);
            DataOut.PutString(m_strRoomPwd);
            return true;
        }
    }


    public class GameMsg_S2C_ChangeRoomInfoSuc : GameMsgBase
    {
        public string m_strRoomName = "";
        public string m_strRoomPwd = "";
        /// <summary>
        /// Read as its own bool after the password string rather than derived from it here.
        /// </summary>
        public bool m_bHasPwd = false;

        public GameMsg_S2C_ChangeRoomInfoSuc() : base(GameMsgType.MSG_S2C_ChangeRoomInfoSuc)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // Same name-then-password order as the request, followed by the has-password flag.
            m_strRoomName = DataIn.GetPerfixString();
            m_strRoomPwd = DataIn.GetPerfixString();
            m_bHasPwd = DataIn.GetBool();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomInfoSuc();
        }
    }


    public class GameMsg_S2C_ChangeRoomInfoFail : GameMsgBase
    {
        public EChangeRoomInfoRes m_nError;

        public GameMsg_S2C_ChangeRoomInfoFail() : base(GameMsgType.MSG_S2C_ChangeRoomInfoFail)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // One byte cast to EChangeRoomInfoRes with no range check.
            m_nError = (EChangeRoomInfoRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomInfoFail();
        }
    }



    public class GameMsg_C2S_ChangeRoomHost : GameMsgBase
    {
        /// <summary>
        /// If the caller does not set a target seat, -1 is sent.
        /// </summary>
        public Int16 m_nNewHostPos = -1;

        public GameMsg_C2S_ChangeRoomHost() : base(GameMsgType.MSG_C2S_ChangeRoomHost)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            DataOut.PutShort( m_nNewHostPos);
            return true;
        }
    }


    public class GameMsg_S2C_ChangeRoomHostSuc : GameMsgBase
    {
        /// <summary>
        /// Both the previous and the new host are reported with seat and state, so one message is
        /// enough to update two seats.
        /// </summary>
        public Int16 m_nOldHostPos;
        public ERoomRoleState m_nOldHostState;
        public Int16 m_nNewHostPos;
        public ERoomRoleState m_nNewHostState;
        public string m_strPassword;

        public GameMsg_S2C_ChangeRoomHostSuc() : base(GameMsgType.MSG_S2C_ChangeRoomHostSuc)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // Read order: old seat, old state, new seat, new state, then the password via
            // GetPerfixString.
            m_nOldHostPos = DataIn.GetShort();
            m_nOldHostState = (ERoomRoleState)DataIn.GetByte();
            m_nNewHostPos = DataIn.GetShort();
            m_nNewHostState = (ERoomRoleState)DataIn.GetByte();
            m_strPassword = DataIn.GetPerfixString();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomHostSuc();
        }

    }


    public class GameMsg_S2C_ChangeRoomHostFail : GameMsgBase
    {
        public EChangeRoomHostRes m_nError;

        public GameMsg_S2C_ChangeRoomHostFail() : base(GameMsgType.MSG_S2C_ChangeRoomHostFail)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // One byte cast to EChangeRoomHostRes with no range check.
            m_nError = (EChangeRoomHostRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomHostFail();
        }
    }



    public class GameMsg_C2S_ChangeRoomPosState : GameMsgBase
    {
        /// <summary>
        /// Unless set, seat -1 with open true is sent.
        /// </summary>
        public Int16 m_nPos = -1;
        public bool m_bOpen = true;

        public GameMsg_C2S_ChangeRoomPosState() : base(GameMsgType.MSG_C2S_ChangeRoomPosState)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            // Seat as a signed 16-bit value, then the open flag; the Suc reply reads the same two
            // fields in the same order.
            DataOut.PutShort(m_nPos);
            DataOut.PutBool(m_bOpen);
            return true;
        }
    }


    public class GameMsg_S2C_ChangeRoomPosStateSuc : GameMsgBase
    {
        public Int16 m_nPos = -1;
        public bool m_bOpen = true;

        public GameMsg_S2C_ChangeRoomPosStateSuc() : base(GameMsgType.MSG_S2C_ChangeRoomPosStateSuc)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            m_nPos = DataIn.GetShort();
            m_bOpen = DataIn.GetBool();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomPosStateSuc();
        }
    }


    public class GameMsg_S2C_ChangeRoomPosStateFail : GameMsgBase
    {
        public EChangeRoomPosStateRes m_nError;

        public GameMsg_S2C_ChangeRoomPosStateFail() : base(GameMsgType.MSG_S2C_ChangeRoomPosStateFail)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // One byte cast to EChangeRoomPosStateRes with no range check.
            m_nError = (EChangeRoomPosStateRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomPosStateFail();
        }
    }




    public class GameMsg_C2S_ChangeDanceInfo : GameMsgBase
    {
        /// <summary>
        /// Created with the message so doEncode has an object to write; DanceInfo.doEncode writes
        /// the whole payload.
        /// </summary>
        public DanceInfo m_danceInfo = new DanceInfo();

        public GameMsg_C2S_ChangeDanceInfo() : base(GameMsgType.MSG_C2S_ChangeDanceInfo)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            m_danceInfo.doEncode(DataOut);
            return true;
        }
    }


    public class GameMsg_S2C_ChangeDanceInfoSuc : GameMsgBase
    {
        /// <summary>
        /// Filled in place by DanceInfo.doDecode, so this instance is reused rather than replaced
        /// on each decode.
        /// </summary>
        public DanceInfo m_danceInfo = new DanceInfo();

        public GameMsg_S2C_ChangeDanceInfoSuc() : base(GameMsgType.MSG_S2C_ChangeDanceInfoSuc)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            m_danceInfo.doDecode(DataIn);
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeDanceInfoSuc();
        }
    }


    public class GameMsg_S2C_ChangeDanceInfoFail : GameMsgBase
    {
        public EChangeDanceInfoRes m_nError;

        public GameMsg_S2C_ChangeDanceInfoFail() : base(GameMsgType.MSG_S2C_ChangeDanceInfoFail)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // One byte cast to EChangeDanceInfoRes with no range check.
            m_nError = (EChangeDanceInfoRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeDanceInfoFail();
        }
    }


    public class GameMsg_C2S_ChangeRoomRoleType : GameMsgBase
    {
        /// <summary>
        /// Only the dancer flag is sent; false unless set.
        /// </summary>
        public bool m_bDancer = false;

        public GameMsg_C2S_ChangeRoomRoleType() : base(GameMsgType.MSG_C2S_ChangeRoomRoleType)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            DataOut.PutBool(m_bDancer);
            return true;
        }
    }


    public class GameMsg_S2C_ChangeRoomRoleTypeSuc : GameMsgBase
    {
        public Int16 m_nOldPos;
        public Int16 m_nNewPos;
        public ERoomRoleState m_nRoomRoleState;

        public GameMsg_S2C_ChangeRoomRoleTypeSuc() : base(GameMsgType.MSG_S2C_ChangeRoomRoleTypeSuc)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // Seat before and after the switch, then the resulting room state, in that read order.
            m_nOldPos = DataIn.GetShort();
            m_nNewPos = DataIn.GetShort();
            m_nRoomRoleState = (ERoomRoleState)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomRoleTypeSuc();
        }

    }


    public class GameMsg_S2C_ChangeRoomRoleTypeFail : GameMsgBase
    {
        public EChangeRoomRoleTypeRes m_nError;

        public GameMsg_S2C_ChangeRoomRoleTypeFail() : base(GameMsgType.MSG_S2C_ChangeRoomRoleTypeFail)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // One byte cast to EChangeRoomRoleTypeRes with no range check.
            m_nError = (EChangeRoomRoleTypeRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomRoleTypeFail();
        }
    }



    public class GameMsg_C2S_ChangeRoomRoleState : GameMsgBase
    {
        public ERoomRoleState m_nNewState;

        public GameMsg_C2S_ChangeRoomRoleState() : base(GameMsgType.MSG_C2S_ChangeRoomRoleState)
        {
        }

        public override bool doEncode( NetWriteBuffer DataOut )
        {
            // Sent as a single byte, matching the single-byte read used for ERoomRoleState in the
            // replies; the cast keeps only the low 8 bits of the value.
            DataOut.PutByte((byte)m_nNewState);
            return true;
        }
    }


    public class GameMsg_S2C_ChangeRoomRoleStateSuc : GameMsgBase
    {
        public Int16 m_nRolePos;
        public ERoomRoleState m_nNewState;

        public GameMsg_S2C_ChangeRoomRoleStateSuc() : base(GameMsgType.MSG_S2C_ChangeRoomRoleStateSuc)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // The changed member is identified by seat, not by role ID.
            m_nRolePos = DataIn.GetShort();
            m_nNewState = (ERoomRoleState)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomRoleStateSuc();
        }
    }


    public class GameMsg_S2C_ChangeRoomRoleStateFail : GameMsgBase
    {
        public EChangeRoomRoleStateRes m_nError;

        public GameMsg_S2C_ChangeRoomRoleStateFail() : base(GameMsgType.MSG_S2C_ChangeRoomRoleStateFail)
        {
        }

        public override bool doDecode( NetReadBuffer DataIn )
        {
            // One byte cast to EChangeRoomRoleStateRes with no range check.
            m_nError = (EChangeRoomRoleStateRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeRoomRoleStateFail();
        }
    }

}
