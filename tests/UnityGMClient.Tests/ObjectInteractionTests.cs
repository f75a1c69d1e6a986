/*
 * Checks two small message groups of the client core. The first is the object-interaction request,
 * whose broadcast reaches a registered handler. The second is the collected-music list with its
 * modify request and result. Requests are compared byte for byte or read back until the body is
 * empty.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Object interaction and collected music (CClientCore regions ObjectInterection and
    /// Sync Collect Music).
    /// </summary>
    public class ObjectInteractionTests : ClientTestBase
    {
        public ObjectInteractionTests()
        {
            ConnectClient();
        }

        [Fact]
        public void ObjectInteractionIsSentAndBroadcastReachesHandler()
        {
            GameMsg_S2C_NotifyObjectInterection result = null;
            core.ResMsgObjectInterection(msg => result = msg);
            core.SendMsgObjectInterection(new GameMsg_C2S_ObjectInterection { sitDown = true, index = 6 });
            // The body is the bool as one byte (1 for true) followed by the index byte.
            Assert.Equal(new byte[] { 1, 6 }, Sent(GameMsgType.MSG_C2S_ObjectInterection).Body);

            // The broadcast layout is a uint role id, a bool and a byte index.
            Reply(GameMsgType.MSG_S2C_NotifyObjectInterection, b => { b.PutUInt(3456); b.PutBool(true); b.PutByte(7); }, () => result != null);
            Assert.Equal(3456u, result.roleId);
            Assert.True(result.sitDown);
            Assert.Equal(7, result.index);
        }

        [Fact]
        public void CollectedMusicIsSyncedAndModifiedWithResult()
        {
            GameMsg_S2C_CollectMusic_Sync sync = null;
            core.OnSyncCollectMusic(msg => sync = msg);
            // The collected list is a ushort count followed by uint music ids.
            Reply(GameMsgType.MSG_S2C_CollectMusic_Sync, b => { b.PutUShort(2); b.PutUInt(301); b.PutUInt(302); }, () => sync != null);
            Assert.Equal(new[] { 301u, 302u }, sync.m_CollectList);

            GameMsg_S2C_CollectMusic_ModifyRes result = null;
            core.SendMsgModifyCollectMusic(303, true, msg => result = msg);
            // Modify sends a uint music id and then a bool, and nothing else.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2C_CollectMusic_Modify));
            Assert.Equal(303u, read.GetUInt());
            Assert.True(read.GetBool());
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_C2C_CollectMusic_ModifyRes, b => b.PutUInt(9), () => result != null);
            Assert.Equal(9u, result.m_nMsgCode);
        }
    }
}
