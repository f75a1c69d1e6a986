/*
 * Defines the chat messages: one outgoing chat request and four incoming server messages. The
 * incoming ones cover general chat, a private-chat variant, auto-speech timing and the auto-speech
 * send result. Each incoming class reads its fields in a fixed order in doDecode and has a static
 * CreateMsg, which ChatMsgProcesser registers so an empty instance can be built before decoding.
 * The request writes its text with PutString. The two chat replies read names and text with
 * GetPerfixString rather than GetUTF8String.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_C2S_Chat : UnityGMClient.Network.GameMsgBase
    {
        public uint m_nSenderRoleID = 0;
        public uint m_nReceiverRoleID = 0;
        public byte m_nColor = 0;
        public byte m_nChannel = 0;
        public string m_strText = "";
        public bool m_bIsVoice = false;
        public byte m_nHornType = 0;
        public bool m_bIsAutoSpeech = false;
        public byte[] m_idContainsKeyInSpeakerAct;//包含关键词的表情ID

        public GameMsg_C2S_Chat()
            : base(UnityGMClient.Network.GameMsgType.MSG_C2S_CHAT)
        {

        }

        /// <summary>
        /// Writes the fixed fields in the order they are declared. After them comes a
        /// ushort-counted list of keyword expression IDs.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_nSenderRoleID);
            DataOut.PutUInt(m_nReceiverRoleID);
            DataOut.PutByte(m_nColor);
            DataOut.PutByte(m_nChannel);
            DataOut.PutString(m_strText);
            DataOut.PutBool(m_bIsVoice);
            DataOut.PutByte(m_nHornType);
            DataOut.PutBool(m_bIsAutoSpeech);

            // A null array is sent as a count of 0, the same bytes as an empty array. For example,
            // {3, 7} writes a count of 2 and then the bytes 3 and 7.
            if (m_idContainsKeyInSpeakerAct != null)
            {
                DataOut.PutUShort((ushort)m_idContainsKeyInSpeakerAct.Length);
                for (int i = 0; i < m_idContainsKeyInSpeakerAct.Length; ++i)
                {
                    DataOut.PutByte(m_idContainsKeyInSpeakerAct[i]);
                }
            }
            else
            {
                DataOut.PutUShort(0);
            }
            
            return true;
        }
    }

    public class GameMsg_S2C_Chat : UnityGMClient.Network.GameMsgBase
    {
        public string m_strSenderName = "";
        public uint m_nSenderRoleID = 0;
        public byte m_nChannel = 0;
        public byte m_nColor = 0;
        public string m_strText = "";
        public byte m_nClickSex = 0;
        public byte m_nExtraType = 0;
        public byte m_nVIPLevel = 0;
        public bool m_bIsVoice = false;
        public byte m_nHornType = 0;
        public uint m_nDanceGroupId = 0;

        public GameMsg_S2C_Chat()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_CHAT)
        {

        }

        /// <summary>
        /// The read order differs from the field declarations. Colour comes before channel, and the
        /// sender name comes only after both.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            // A null buffer leaves every field at its default and still returns true.
            if (null != DataIn)
            {
                m_nSenderRoleID = DataIn.GetUInt();
                m_nColor = DataIn.GetByte();
                m_nChannel = DataIn.GetByte();
                // The name and text are length-prefixed strings, unlike the UTF-8 strings read by
                // the couple messages.
                m_strSenderName = DataIn.GetPerfixString();
                m_strText = DataIn.GetPerfixString();
                m_nClickSex = DataIn.GetByte();
                m_nExtraType = DataIn.GetByte();
                m_nVIPLevel = DataIn.GetByte();
                m_bIsVoice = DataIn.GetBool();
                m_nHornType = DataIn.GetByte();
                m_nDanceGroupId = DataIn.GetUInt();
            }
            return true;
        }

        public static UnityGMClient.Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Chat();
        }
    }

    public class GameMsg_S2C_Chat_PrivateSelf : UnityGMClient.Network.GameMsgBase
    {
        public uint m_nRoleID;
        public byte m_nColor;
        public string m_strName;
        public string m_strTxt;
        public byte m_nClickSex;
        public bool m_bIsVoice;
        public byte m_nHornType;
        public byte m_nVipLev;

        /// <summary>
        /// Every field is set here, so an instance that never decodes, or gets a null buffer, holds
        /// empty strings rather than null.
        /// </summary>
        public GameMsg_S2C_Chat_PrivateSelf()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_CHAT_PRIVTOSELF)
        {
            m_nColor = 0;
            m_strName = "";
            m_nRoleID = 0;
            m_strTxt = "";
            m_nClickSex = 0;
            m_bIsVoice = false;
            m_nHornType = 0;
            m_nVipLev = 0;
        }

        /// <summary>
        /// The role ID and name are read before the colour. This order is not the one
        /// GameMsg_S2C_Chat uses, so each layout has to be kept separately.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (null != DataIn)
            {
                m_nRoleID = DataIn.GetUInt();
                m_strName = DataIn.GetPerfixString();
                m_nColor = DataIn.GetByte();
                m_strTxt = DataIn.GetPerfixString();
                m_nClickSex = DataIn.GetByte();
                m_bIsVoice = DataIn.GetBool();
                m_nHornType = DataIn.GetByte();
                m_nVipLev = DataIn.GetByte();
            }
            return true;
        }

        public static UnityGMClient.Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Chat_PrivateSelf();
        }
    }

    public class GameMsg_S2C_SyncAutoChatInfo : UnityGMClient.Network.GameMsgBase
    {
        public float m_nAutoSpeechSendSpace = 0f;
        public float m_nAutoSpeechDoneSpace = 0f;

        public GameMsg_S2C_SyncAutoChatInfo()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_SyncAutoChatInfo)
        {
        }

        /// <summary>
        /// The two floats are read in order: send spacing first, then done spacing. Unlike the chat
        /// decoders, there is no null check on the buffer here.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nAutoSpeechSendSpace = DataIn.GetFloat();
            m_nAutoSpeechDoneSpace = DataIn.GetFloat();
            
            return true;
        }

        public static UnityGMClient.Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_SyncAutoChatInfo();
        }
    }

    public class GameMsg_S2C_AutoSpeechResponse : UnityGMClient.Network.GameMsgBase
    {
        public bool m_bSendSuc = false;

        public GameMsg_S2C_AutoSpeechResponse()
            : base(UnityGMClient.Network.GameMsgType.MSG_S2C_AutoChatResponse)
        {
        }

        /// <summary>
        /// A single bool tells whether the auto-speech was sent.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_bSendSuc = DataIn.GetBool();

            return true;
        }

        public static UnityGMClient.Network.GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_AutoSpeechResponse();
        }
    }
}
