/*
 * Covers fetching the invitee list and sending and receiving room invitations. The list request
 * carries no fields, its success reply decodes a 16-bit count followed by that many InviteeInfo
 * entries, and its failure decodes a one-byte error. An invitation sends an ERoomInviteType and a
 * list of 32-bit player IDs and is answered by a one-byte result, while the invited player
 * receives the inviter's details in a separate notice.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_GetInviteeList : GameMsgBase
    {
        public GameMsg_C2S_GetInviteeList() : base(GameMsgType.MSG_C2S_GetInviteeList)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Nothing is written; the message type alone makes the request.
            return true;
        }
    }

    public class GameMsg_S2C_GetInviteeListSuc : GameMsgBase
    {
        public List<InviteeInfo> m_listPlayers = new List<InviteeInfo>();

        public GameMsg_S2C_GetInviteeListSuc() : base(GameMsgType.MSG_S2C_GetInviteeListSuc)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Entries are appended to whatever the list already holds; CreateMsg supplies an empty
            // instance, so a fresh message ends up with exactly nSize entries.
            UInt16 nSize = DataIn.GetUShort();
            for (int i = 0; i < nSize; i++)
            {
                InviteeInfo info = new InviteeInfo();
                info.doDecode(DataIn);
                m_listPlayers.Add(info);
            }
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetInviteeListSuc();
        }
    }

    public class GameMsg_S2C_GetInviteeListFail : GameMsgBase
    {
        public EGetInviteeListRes m_nError;

        public GameMsg_S2C_GetInviteeListFail() : base(GameMsgType.MSG_S2C_GetInviteeListFail)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // One byte cast to EGetInviteeListRes with no range check.
            m_nError = (EGetInviteeListRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetInviteeListFail();
        }
    }



    #region 邀请协议

    /// <summary>
    /// 玩家邀请
    /// </summary>
    public class GameMsg_C2S_InvitePlayer : GameMsgBase
    {
        public ERoomInviteType mInviteType;
        public List<UInt32> mInviteList = new List<UInt32>();

        public GameMsg_C2S_InvitePlayer() : base(GameMsgType.MSG_C2S_InvitePlayer)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Layout: type byte, 16-bit count, then one unsigned 32-bit ID per entry; for IDs 1001
            // and 1002 that is the type, count 2, then 1001 and 1002.
            DataOut.PutByte((byte)mInviteType);

            DataOut.PutUShort((UInt16)mInviteList.Count);
            for (int i = 0; i < mInviteList.Count; ++i)
            {
                DataOut.PutUInt(mInviteList[i]);
            }
            return true;
        }
    }

    /// <summary>
    /// 邀请玩家返回
    /// </summary>
    public class GameMsg_S2C_InvitePlayerRes : GameMsgBase
    {
        public EInvitePlayerRes m_nRes;

        public GameMsg_S2C_InvitePlayerRes() : base(GameMsgType.MSG_S2C_InvitePlayerRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // One byte cast to EInvitePlayerRes with no range check.
            m_nRes = (EInvitePlayerRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_InvitePlayerRes();
        }
    }

    /// <summary>
    /// 被邀请
    /// </summary>
    public class GameMsg_S2C_NotifyInvitee : GameMsgBase
    {
        public RoomInviterInfo m_info = new RoomInviterInfo();

        public GameMsg_S2C_NotifyInvitee() : base(GameMsgType.MSG_S2C_NotifyInvitee)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // All fields are read by RoomInviterInfo.doDecode into the instance created with the
            // message.
            m_info.doDecode(DataIn);
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyInvitee();
        }
    }

    #endregion
}
