/*
 * Carries the drop settings exchange: the client writes two flags, the server answers with a
 * one-byte result, and a separate server message delivers a list of dropped star rewards. Requests
 * only encode and replies only decode; each reply also has a static CreateMsg that returns a new,
 * empty instance to be filled by doDecode.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_ChangeDropSettings : GameMsgBase
    {
        public bool m_bDropStars;
        public bool m_bDropStarSign;

        public GameMsg_C2S_ChangeDropSettings() : base(GameMsgType.MSG_C2S_ChangeDropSettings)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The order sets the payload layout: the stars flag first, then the sign flag, one
            // bool each.
            DataOut.PutBool(m_bDropStars);
            DataOut.PutBool(m_bDropStarSign);

            return true;
        }
    }

    public class GameMsg_S2C_ChangeDropSettingsRes : GameMsgBase
    {
        public EChangeDropSettingsRes m_nRes;

        public GameMsg_S2C_ChangeDropSettingsRes() : base(GameMsgType.MSG_S2C_ChangeDropSettingsRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The byte is cast without a range check, so a value with no named member of
            // EChangeDropSettingsRes is kept as a raw number.
            m_nRes = (EChangeDropSettingsRes)DataIn.GetByte();
            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_ChangeDropSettingsRes();
        }
    }

    public class GameMsg_S2C_NotifyDropStars : GameMsgBase
    {
        public List<RewardItemElem> m_listDropStars = new List<RewardItemElem>();

        public GameMsg_S2C_NotifyDropStars() : base(GameMsgType.MSG_S2C_NotifyDropStars)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Cleared first so that decoding into a reused instance does not keep stars from an
            // earlier message.
            m_listDropStars.Clear();

            // The count is an unsigned 16-bit prefix, so at most 65535 elements; zero leaves the
            // list empty.
            UInt16 nSize = DataIn.GetUShort();
            for (int i = 0; i < nSize; i++)
            {
                RewardItemElem elem = new RewardItemElem();
                elem.doDecode(DataIn);

                m_listDropStars.Add( elem);
            }

            return true;
        }

        static public GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_NotifyDropStars();
        }
    }

}
