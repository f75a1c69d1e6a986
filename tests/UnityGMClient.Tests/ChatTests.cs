/*
 * Tests the chat messages' wire layout and how they are routed. The send test fills a C2S chat,
 * lets the client send it, and reads back the frame the test server received, field by field and
 * in order. The receive tests register a push callback first. The server then writes a body in the
 * order the decoder reads it, and Update is pumped until the callback has captured a message.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Chat send, receive, private echo, auto chat.
    /// </summary>
    public class ChatTests : ClientTestBase
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so each test gets its own freshly connected
        /// client.
        /// </summary>
        public ChatTests()
        {
            ConnectClient();
        }

        [Fact]
        public void ChatSendsItsFieldsWithOrWithoutKeywordEmotions()
        {
            GameMsg_C2S_Chat chat = new GameMsg_C2S_Chat();
            chat.m_nSenderRoleID = 501;
            chat.m_nReceiverRoleID = 502;
            chat.m_nColor = 3;
            chat.m_nChannel = 4;
            // The non-ASCII character checks that the length-prefixed string survives multibyte
            // text; GetPerfixString must return it unchanged.
            chat.m_strText = "hello 舞";
            chat.m_bIsVoice = true;
            chat.m_nHornType = 6;
            chat.m_bIsAutoSpeech = false;
            // This array goes out as a ushort count followed by one byte per entry, which is read
            // back as 2, then 7 and 8.
            chat.m_idContainsKeyInSpeakerAct = new byte[] { 7, 8 };
            core.SendMsgChat(chat);

            // Sent pumps Update until the frame reaches the server and asserts its type. The reads
            // below must follow the encoder's exact order.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_CHAT));
            Assert.Equal(501u, read.GetUInt());
            Assert.Equal(502u, read.GetUInt());
            Assert.Equal(3, read.GetByte());
            Assert.Equal(4, read.GetByte());
            Assert.Equal("hello 舞", read.GetPerfixString());
            Assert.True(read.GetBool());
            Assert.Equal(6, read.GetByte());
            Assert.False(read.GetBool());
            Assert.Equal(2, read.GetUShort());
            Assert.Equal(7, read.GetByte());
            Assert.Equal(8, read.GetByte());
            // Zero remaining proves nothing is written after the emotion bytes.
            Assert.Equal(0, read.remaining());

            // With no emotion array the count is still sent, as zero.
            chat.m_idContainsKeyInSpeakerAct = null;
            // The same message object is sent again; only the array changed, so every field before
            // the count is identical.
            core.SendMsgChat(chat);
            read = Read(Sent(GameMsgType.MSG_C2S_CHAT));
            // At position 0, remaining equals the body length L, so this seeks to L-2, the
            // trailing ushort count, and skips the fields already checked.
            read.setPostion(read.remaining() - 2);
            Assert.Equal(0, read.GetUShort());
            Assert.Equal(0, read.remaining());
        }

        [Fact]
        public void ReceivedChatReachesCallback()
        {
            GameMsg_S2C_Chat chat = null;
            // The callback only stores the message. Reply then pumps until it is non-null, so the
            // asserts run after decoding.
            core.RegPushMsgChatInfo(msg => chat = msg);

            Reply(GameMsgType.MSG_S2C_CHAT, b =>
            {
                // Writes sender ID, color, channel, name, text, then click sex, extra type, VIP
                // level, voice flag, horn type and group ID. Moving one write shifts every later
                // field.
                b.PutUInt(601); b.PutByte(2); b.PutByte(5); b.PutString("Alice"); b.PutString("hi all");
                b.PutByte(1); b.PutByte(7); b.PutByte(8); b.PutBool(true); b.PutByte(9); b.PutUInt(4321);
            }, () => chat != null);
            Assert.Equal(601u, chat.m_nSenderRoleID);
            Assert.Equal(2, chat.m_nColor);
            Assert.Equal(5, chat.m_nChannel);
            Assert.Equal("Alice", chat.m_strSenderName);
            Assert.Equal("hi all", chat.m_strText);
            Assert.Equal(1, chat.m_nClickSex);
            Assert.Equal(7, chat.m_nExtraType);
            Assert.Equal(8, chat.m_nVIPLevel);
            Assert.True(chat.m_bIsVoice);
            Assert.Equal(9, chat.m_nHornType);
            Assert.Equal(4321u, chat.m_nDanceGroupId);
        }

        [Fact]
        public void PrivateEchoReachesCallback()
        {
            GameMsg_S2C_Chat_PrivateSelf echo = null;
            core.RegPushMsgChatPrivToSelf(msg => echo = msg);

            Reply(GameMsgType.MSG_S2C_CHAT_PRIVTOSELF, b =>
            {
                b.PutUInt(602); b.PutString("Bob"); b.PutByte(3); b.PutString("psst");
                b.PutByte(2); b.PutBool(true); b.PutByte(4); b.PutByte(6);
            }, () => echo != null);
            Assert.Equal(602u, echo.m_nRoleID);
            Assert.Equal("Bob", echo.m_strName);
            Assert.Equal(3, echo.m_nColor);
            Assert.Equal("psst", echo.m_strTxt);
            Assert.Equal(2, echo.m_nClickSex);
            Assert.True(echo.m_bIsVoice);
            Assert.Equal(4, echo.m_nHornType);
            Assert.Equal(6, echo.m_nVipLev);
        }

        [Fact]
        public void AutoChatInfoAndSpeechResponseReachCallbacks()
        {
            GameMsg_S2C_SyncAutoChatInfo info = null;
            GameMsg_S2C_AutoSpeechResponse response = null;
            core.RegPushMsgSyncAutoChatInfo(msg => info = msg);
            core.RegPushMsgChatAutoSpeech(msg => response = msg);

            // Both spacings are written as floats despite their m_n prefix, and exact values such
            // as 2.5 and 7.25 compare equal.
            Reply(GameMsgType.MSG_S2C_SyncAutoChatInfo, b => { b.PutFloat(2.5f); b.PutFloat(7.25f); }, () => info != null);
            Assert.Equal(2.5f, info.m_nAutoSpeechSendSpace);
            Assert.Equal(7.25f, info.m_nAutoSpeechDoneSpace);

            // Each Reply waits on its own callback, so the second push is checked independently of
            // the first.
            Reply(GameMsgType.MSG_S2C_AutoChatResponse, b => b.PutBool(true), () => response != null);
            Assert.True(response.m_bSendSuc);
        }
    }
}
