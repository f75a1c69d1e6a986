/*
 * Sends the player's option settings to the server as a ushort count of pairs. Each pair is a
 * one-byte setting type and a ushort value, the same layout the settings push decodes. The reply
 * decodes one uint code.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_OptionSetting : GameMsgBase
    {
        /// <summary>
        /// This holds the caller's dictionary itself, so changes made to it before encoding are
        /// what get sent.
        /// </summary>
        private Dictionary<EPlayerSetting, ushort> m_dic;

        public GameMsg_C2S_OptionSetting(Dictionary<EPlayerSetting, ushort> settings)
            : base(GameMsgType.MSG_C2S_OptionSetting)
        {
            m_dic = settings;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // A null dictionary writes no bytes at all, not even a zero count.
            if (m_dic != null)
            {
                // The count is narrowed to ushort and each key to byte to fit this wire layout.
                DataOut.PutUShort((ushort)m_dic.Count);
                foreach (var kVal in m_dic)
                {
                    DataOut.PutByte((byte)kVal.Key);
                    DataOut.PutUShort(kVal.Value);
                }
            }
            return true;
        }
    }

    public class GameMsg_S2C_OptionSettingRes : GameMsgBase
    {
        public uint MsgCode;

        public GameMsg_S2C_OptionSettingRes()
            : base(GameMsgType.MSG_S2C_OptionSettingRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            MsgCode = DataIn.GetUInt();
            return true;
        }

        static public GameMsg_S2C_OptionSettingRes CreateMsg() { return new GameMsg_S2C_OptionSettingRes(); }

    }
}
