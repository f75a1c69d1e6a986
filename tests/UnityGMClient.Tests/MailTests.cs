/*
 * Checks the mail messages of the client core. Mail records pushed by the server are decoded and
 * compared field by field. Each mail request is read back from the captured outgoing body before
 * its result is replied. PutMail and AssertMail derive title and content from the sender, so a few
 * arguments fix a whole record. ReadId finishes a read by checking the last int64 and that nothing
 * follows it, so it must be the final read on a buffer.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Mail sync, receive, read, get item, get all, delete.
    /// </summary>
    public class MailTests : ClientTestBase
    {
        public MailTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// The mail record order is int64 id, sender, title, content, uint send time, read flag,
        /// then has-item flag. Title and content are built from the sender: sender X gives the
        /// title "title of X" and the content "content from X".
        /// </summary>
        private static void PutMail(NetWriteBuffer b, long id, string sender, uint time, bool read, bool hasItem)
        {
            b.PutInt64(id);
            b.PutString(sender);
            b.PutString("title of " + sender);
            b.PutString("content from " + sender);
            b.PutUInt(time);
            b.PutBool(read);
            b.PutBool(hasItem);
        }

        private static void AssertMail(CMailInfo mail, long id, string sender, uint time, bool read, bool hasItem)
        {
            Assert.Equal(id, mail.m_nID);
            Assert.Equal(sender, mail.m_strSenderName);
            Assert.Equal("title of " + sender, mail.m_strTitle);
            Assert.Equal("content from " + sender, mail.m_strContent);
            Assert.Equal(time, mail.m_nSendTime);
            Assert.Equal(read, mail.m_bRead);
            Assert.Equal(hasItem, mail.m_bHasItem);
        }

        /// <summary>
        /// Returns the same buffer so it can wrap Read(...) inline; after this call the buffer must
        /// be empty.
        /// </summary>
        private static NetReadBuffer ReadId(NetReadBuffer read, long id)
        {
            Assert.Equal(id, read.GetInt64());
            Assert.Equal(0, read.remaining());
            return read;
        }

        [Fact]
        public void SyncWithTwoMailsAndReceivedMailReachCallbacks()
        {
            GameMsg_S2C_Mail_Sync sync = null;
            GameMsg_S2C_Mail_Receive received = null;
            core.RegPushMsg_Mail_Sync(msg => sync = (GameMsg_S2C_Mail_Sync)msg);
            core.RegPushMsg_Mail_Receive(msg => received = (GameMsg_S2C_Mail_Receive)msg);

            // The sync body starts with the end flag and a ushort mail count. The second sender is
            // non-ASCII text, so decoding of multi-byte characters is covered too.
            Reply(GameMsgType.MSG_S2C_Mail_Sync, b =>
            {
                b.PutBool(true);
                b.PutUShort(2);
                PutMail(b, 6000000001L, "Mia", 1700000001, true, false);
                PutMail(b, 6000000002L, "Системa", 1700000002, false, true);
            }, () => sync != null);
            Assert.True(sync.m_IsEnd);
            Assert.Equal(2, sync.list.Count);
            AssertMail(sync.list[0], 6000000001L, "Mia", 1700000001, true, false);
            AssertMail(sync.list[1], 6000000002L, "Системa", 1700000002, false, true);

            // A received mail is a single mail record, with no count or flag in front of it.
            Reply(GameMsgType.MSG_S2C_Mail_Receive, b => PutMail(b, 6000000003L, "Leo", 1700000003, false, true), () => received != null);
            AssertMail(received.m_mail, 6000000003L, "Leo", 1700000003, false, true);
        }

        [Fact]
        public void ReadGetItemGetAllAndDeleteSendTheirFieldsAndResultsReachCallbacks()
        {
            GameMsg_S2C_Mail_ReadRes readRes = null;
            GameMsg_C2S_Mail_Read readMail = new GameMsg_C2S_Mail_Read();
            readMail.m_nID = 6000000011L;
            core.SendMsg_Mail_Read(readMail, msg => readRes = (GameMsg_S2C_Mail_ReadRes)msg);
            ReadId(Read(Sent(GameMsgType.MSG_C2S_Mail_Read)), 6000000011L);
            Reply(GameMsgType.MSG_S2C_Mail_ReadRes, b => b.PutUInt(51), () => readRes != null);
            Assert.Equal(51u, readRes.m_nMsgCode);

            GameMsg_S2C_Mail_GetItemRes itemRes = null;
            GameMsg_C2S_Mail_GetItem getItem = new GameMsg_C2S_Mail_GetItem();
            getItem.m_nID = 6000000012L;
            core.SendMsg_Mail_GetItem(getItem, msg => itemRes = (GameMsg_S2C_Mail_GetItemRes)msg);
            ReadId(Read(Sent(GameMsgType.MSG_C2S_Mail_GetItem)), 6000000012L);
            Reply(GameMsgType.MSG_S2C_Mail_GetItemRes, b => b.PutUInt(52), () => itemRes != null);
            Assert.Equal(52u, itemRes.m_nMsgCode);

            GameMsg_S2C_Mail_GetAllItemsRes allRes = null;
            // Get-all takes a message with no fields and sends an empty body. Its result is a
            // ushort count of int64 mail ids.
            core.SendMsg_Mail_GetAllItems(new GameMsg_C2S_Mail_GetAllItems(), msg => allRes = (GameMsg_S2C_Mail_GetAllItemsRes)msg);
            Assert.Empty(Sent(GameMsgType.MSG_C2S_Mail_GetAllItems).Body);
            Reply(GameMsgType.MSG_S2C_Mail_GetAllItemsRes, b =>
            {
                b.PutUShort(2); b.PutInt64(6000000013L); b.PutInt64(6000000014L);
            }, () => allRes != null);
            Assert.Equal(new List<long> { 6000000013L, 6000000014L }, allRes.m_listIDs);

            GameMsg_S2C_Mail_DeleteRes deleteRes = null;
            GameMsg_C2S_Mail_Delete delete = new GameMsg_C2S_Mail_Delete();
            delete.m_listIDs.Add(6000000015L);
            delete.m_listIDs.Add(6000000016L);
            core.SendMsg_Mail_Delete(delete, msg => deleteRes = (GameMsg_S2C_Mail_DeleteRes)msg);
            // Delete sends a ushort count and the ids in the order they were added. The first id
            // is read directly, and ReadId checks the second id and the end of the body.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Mail_Delete));
            Assert.Equal(2, read.GetUShort());
            Assert.Equal(6000000015L, read.GetInt64());
            ReadId(read, 6000000016L);
            Reply(GameMsgType.MSG_S2C_Mail_DeleteRes, b => b.PutUInt(53), () => deleteRes != null);
            Assert.Equal(53u, deleteRes.m_nMsgCode);
        }
    }
}
