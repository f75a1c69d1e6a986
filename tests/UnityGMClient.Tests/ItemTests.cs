/*
 * Exercises the item messages of the client core against hand-built wire bodies. Each test either
 * writes a server message body and checks the object delivered to a callback, or sends a request
 * and reads the captured outgoing body back field by field. Paired writer and assert helpers
 * derive several fields from one seed number, so every field in a record holds a distinct value
 * and a misaligned or swapped read fails. Reading back ends with remaining() equal to zero, which
 * pins the exact length of each request. A callback must be registered or passed before Reply is
 * called, since Reply's condition only becomes true once that callback has stored the message.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Item sync, use, gift opening, cloth groups, synthesize, decompose, handbook.
    /// </summary>
    public class ItemTests : ClientTestBase
    {
        /// <summary>
        /// xUnit builds a fresh instance for every test, so each test starts with its own client
        /// connected by ConnectClient.
        /// </summary>
        public ItemTests()
        {
            ConnectClient();
        }

        /// <summary>
        /// Writes one item record: int64 id, uint type, then count and expiry as type + 1 and type
        /// + 2, then the equipped flag. For example, type 101 gives count 102 and expiry 103.
        /// </summary>
        private static void PutItem(NetWriteBuffer b, long id, uint type, bool equiped)
        {
            b.PutInt64(id); b.PutUInt(type); b.PutUInt(type + 1); b.PutUInt(type + 2); b.PutBool(equiped);
        }

        /// <summary>
        /// Mirrors PutItem by checking the decoded item against the same type-derived values, so it
        /// matches a record only when PutItem wrote it with the same arguments.
        /// </summary>
        private static void AssertItem(Item item, long id, uint type, bool equiped)
        {
            Assert.Equal(id, item.m_nID);
            Assert.Equal(type, item.m_nType);
            Assert.Equal(type + 1, item.m_nCount);
            Assert.Equal(type + 2, item.m_nExpiredTime);
            Assert.Equal(equiped, item.m_bEquiped);
        }

        /// <summary>
        /// Writes a slot map of exactly two entries: a ushort count followed by pairs of byte slot
        /// and int64 item id. Slot 3 with id 1001 also writes slot 4 with id 1002.
        /// </summary>
        private static void PutSlots(NetWriteBuffer b, byte slot, long id)
        {
            b.PutUShort(2);
            b.PutByte(slot); b.PutInt64(id);
            b.PutByte((byte)(slot + 1)); b.PutInt64(id + 1);
        }

        /// <summary>
        /// Checks that the decoded map holds only the two pairs PutSlots wrote, looking them up by
        /// slot key rather than by position.
        /// </summary>
        private static void AssertSlots(Dictionary<byte, long> clothes, byte slot, long id)
        {
            Assert.Equal(2, clothes.Count);
            Assert.Equal(id, clothes[slot]);
            Assert.Equal(id + 1, clothes[(byte)(slot + 1)]);
        }

        [Fact]
        public void ItemSyncAndUpdatePushesReachCallbacks()
        {
            GameMsg_S2C_Item_Sync sync = null;
            GameMsg_S2C_Item_Update update = null;
            core.RegPushMsg_Item_Sync(msg => sync = (GameMsg_S2C_Item_Sync)msg);
            core.RegPushMsg_Item_Update(msg => update = (GameMsg_S2C_Item_Update)msg);

            // The sync body is the end flag, a ushort item count, then the item records. Both ids
            // are above the 32-bit range (7000000001 > 4294967295), so an id read with only 32
            // bits would not match.
            Reply(GameMsgType.MSG_S2C_Item_Sync, b =>
            {
                b.PutBool(true);
                b.PutUShort(2);
                PutItem(b, 7000000001L, 101, true);
                PutItem(b, 7000000002L, 202, false);
            }, () => sync != null);
            Assert.True(sync.m_bEnd);
            Assert.Equal(2, sync.m_listItems.Count);
            AssertItem(sync.m_listItems[0], 7000000001L, 101, true);
            AssertItem(sync.m_listItems[1], 7000000002L, 202, false);

            // The update body holds two counted lists in this order: a ushort count of int64 ids
            // to delete, then a ushort count of full item records.
            Reply(GameMsgType.MSG_S2C_Item_Update, b =>
            {
                b.PutUShort(2); b.PutInt64(91); b.PutInt64(92);
                b.PutUShort(2);
                PutItem(b, 81, 303, false);
                PutItem(b, 82, 404, true);
            }, () => update != null);
            Assert.Equal(new List<long> { 91, 92 }, update.m_setDelete);
            Assert.Equal(2, update.m_setUpdate.Count);
            AssertItem(update.m_setUpdate[0], 81, 303, false);
            AssertItem(update.m_setUpdate[1], 82, 404, true);
        }

        [Fact]
        public void UseSendsTypeCountOptionalAndResultAndGiftRewardsReachCallbacks()
        {
            GameMsg_S2C_Item_UseRes result = null;
            GameMsg_S2C_Item_OpenGiftRes gift = null;
            // The gift push is registered up front because gift contents arrive on their own
            // message type, not through the callback passed with the use request.
            core.RegPushMsg_Item_OpenGiftRes(msg => gift = (GameMsg_S2C_Item_OpenGiftRes)msg);
            GameMsg_C2S_Item_Use use = new GameMsg_C2S_Item_Use();
            use.m_nType = 30021;
            use.m_nCount = 3;
            use.m_nOptional = 2;
            core.SendMsg_Item_Use(use, msg => result = (GameMsg_S2C_Item_UseRes)msg);

            // The use request is a uint type followed by count and optional as one byte each. The
            // zero remaining check rules out any extra or wider field.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Item_Use));
            Assert.Equal(30021u, read.GetUInt());
            Assert.Equal(3, read.GetByte());
            Assert.Equal(2, read.GetByte());
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_S2C_Item_UseRes, b => b.PutUInt(17), () => result != null);
            Assert.Equal(17u, result.m_nMsgCode);

            // Each gift entry is a uint item id, a uint count and a signed int. The value -50
            // checks that the last field keeps its sign.
            Reply(GameMsgType.MSG_S2C_Item_OpenGiftRes, b =>
            {
                b.PutUShort(2);
                b.PutUInt(501); b.PutUInt(5); b.PutInt(-50);
                b.PutUInt(602); b.PutUInt(6); b.PutInt(60);
            }, () => gift != null);
            Assert.Equal(2, gift.m_listItems.Count);
            Assert.Equal(501u, gift.m_listItems[0].m_nItemID);
            Assert.Equal(5u, gift.m_listItems[0].m_nCount);
            Assert.Equal(-50, gift.m_listItems[0].m_nMatune);
            Assert.Equal(602u, gift.m_listItems[1].m_nItemID);
            Assert.Equal(6u, gift.m_listItems[1].m_nCount);
            Assert.Equal(60, gift.m_listItems[1].m_nMatune);
        }

        [Fact]
        public void ClothGroupsAreSyncedSelectedUpdatedAndRenamed()
        {
            GameMsg_S2C_Item_SyncClothGroup sync = null;
            core.RegPushMsg_Item_SyncClothGroup(msg => sync = (GameMsg_S2C_Item_SyncClothGroup)msg);
            // The cloth group sync body is the byte current group id and a ushort group count,
            // then, for each group, a byte id, a string name and a slot map.
            Reply(GameMsgType.MSG_S2C_Item_SyncClothGroup, b =>
            {
                b.PutByte(2);
                b.PutUShort(2);
                b.PutByte(1); b.PutString("casual"); PutSlots(b, 3, 1001);
                b.PutByte(2); b.PutString("party"); PutSlots(b, 5, 2001);
            }, () => sync != null);
            Assert.Equal(2, sync.m_nCurGroupID);
            Assert.Equal(2, sync.m_listClothGroup.Count);
            Assert.Equal(1, sync.m_listClothGroup[0].m_nGroupID);
            Assert.Equal("casual", sync.m_listClothGroup[0].m_strGroupName);
            AssertSlots(sync.m_listClothGroup[0].m_mapClothes, 3, 1001);
            Assert.Equal(2, sync.m_listClothGroup[1].m_nGroupID);
            Assert.Equal("party", sync.m_listClothGroup[1].m_strGroupName);
            AssertSlots(sync.m_listClothGroup[1].m_mapClothes, 5, 2001);

            GameMsg_S2C_Item_SelectClothGroupRes selected = null;
            GameMsg_C2S_Item_SelectClothGroup select = new GameMsg_C2S_Item_SelectClothGroup();
            select.m_nGroupID = 4;
            core.SendMsg_Item_SelectClothGroup(select, msg => selected = (GameMsg_S2C_Item_SelectClothGroupRes)msg);
            // The group to select goes out as a single byte.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Item_SelectClothGroup));
            Assert.Equal(4, read.GetByte());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Item_SelectClothGroupRes, b => b.PutUInt(21), () => selected != null);
            Assert.Equal(21u, selected.m_nMsgCode);

            GameMsg_S2C_Item_UpdateClothGroupRes updated = null;
            core.RegPushMsg_Item_ClothGroupUpdate(msg => updated = (GameMsg_S2C_Item_UpdateClothGroupRes)msg);
            GameMsg_C2S_Item_UpdateClothGroup update = new GameMsg_C2S_Item_UpdateClothGroup();
            update.m_nGroupID = 6;
            update.m_mapClothes.Add(7, 3001);
            update.m_mapClothes.Add(8, 3002);
            // No callback is passed here; the result is caught by the push handler registered just
            // above.
            core.SendMsg_Item_UpdateClothGroup(update);
            // Slots are expected in the order they were added to m_mapClothes, after a ushort
            // count, each as a byte slot then an int64 item id.
            read = Read(Sent(GameMsgType.MSG_C2S_Item_UpdateClothGroup));
            Assert.Equal(6, read.GetByte());
            Assert.Equal(2, read.GetUShort());
            Assert.Equal(7, read.GetByte());
            Assert.Equal(3001, read.GetInt64());
            Assert.Equal(8, read.GetByte());
            Assert.Equal(3002, read.GetInt64());
            Assert.Equal(0, read.remaining());
            // The result layout is a uint code, a byte group id, an int64 item id stored as the
            // error item, then the resulting slot map.
            Reply(GameMsgType.MSG_S2C_Item_UpdateClothGroupRes, b =>
            {
                b.PutUInt(22); b.PutByte(6); b.PutInt64(3999); PutSlots(b, 7, 3001);
            }, () => updated != null);
            Assert.Equal(22u, updated.m_nMsgCode);
            Assert.Equal(6, updated.m_nGroupID);
            Assert.Equal(3999, updated.m_nErrorItem);
            AssertSlots(updated.m_mapClothes, 7, 3001);

            GameMsg_S2C_Item_RenameClothGroupRes renamed = null;
            GameMsg_C2S_Item_RenameClothGroup rename = new GameMsg_C2S_Item_RenameClothGroup();
            rename.m_nGroupID = 9;
            rename.m_strName = "stage";
            core.SendMsg_Item_RenameClothGroup(rename, msg => renamed = (GameMsg_S2C_Item_RenameClothGroupRes)msg);
            // Rename sends the byte group id, then the name, which is read back with
            // GetPerfixString.
            read = Read(Sent(GameMsgType.MSG_C2S_Item_RenameClothGroup));
            Assert.Equal(9, read.GetByte());
            Assert.Equal("stage", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Item_RenameClothGroupRes, b => b.PutUInt(23), () => renamed != null);
            Assert.Equal(23u, renamed.m_nMsgCode);
        }

        [Fact]
        public void SynthesizeAndDecomposeSendTheirFieldsAndResultsReachCallbacks()
        {
            GameMsg_S2C_Item_SynthesizeRes synthesized = null;
            GameMsg_C2S_Item_Synthesize synthesize = new GameMsg_C2S_Item_Synthesize();
            synthesize.m_nFormulaID = 88001;
            synthesize.m_nCount = 12;
            core.SendMsg_Item_Synthesize(synthesize, msg => synthesized = (GameMsg_S2C_Item_SynthesizeRes)msg);
            // Synthesize is a uint formula id followed by a ushort count.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Item_Synthesize));
            Assert.Equal(88001u, read.GetUInt());
            Assert.Equal(12, read.GetUShort());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Item_SynthesizeRes, b => b.PutUInt(31), () => synthesized != null);
            Assert.Equal(31u, synthesized.m_nMsgCode);

            GameMsg_S2C_Item_DecomposeRes decomposed = null;
            GameMsg_C2S_Item_Decompose decompose = new GameMsg_C2S_Item_Decompose();
            decompose.m_nID = 5000000077L;
            decompose.m_nCount = 4;
            core.SendMsg_Item_Decompose(decompose, msg => decomposed = (GameMsg_S2C_Item_DecomposeRes)msg);
            // Decompose puts the item id first as an int64 (5000000077 does not fit in 32 bits)
            // and the count as one byte.
            read = Read(Sent(GameMsgType.MSG_C2S_Item_Decompose));
            Assert.Equal(5000000077L, read.GetInt64());
            Assert.Equal(4, read.GetByte());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Item_DecomposeRes, b => b.PutUInt(32), () => decomposed != null);
            Assert.Equal(32u, decomposed.m_nMsgCode);
        }

        [Fact]
        public void HandbookIsSyncedAndRewardIsRequested()
        {
            GameMsg_S2C_Item_SyncHandbook sync = null;
            core.RegPushMsg_Item_SyncHandbook(msg => sync = (GameMsg_S2C_Item_SyncHandbook)msg);
            // Each handbook entry is a ushort id, a byte state, then a ushort-counted list of uint
            // ids. The assertions below expect state byte 1 to decode as Finished and 2 as
            // Rewarded.
            Reply(GameMsgType.MSG_S2C_Item_SyncHandbook, b =>
            {
                b.PutUShort(2);
                b.PutUShort(11); b.PutByte(1); b.PutUShort(2); b.PutUInt(111); b.PutUInt(112);
                b.PutUShort(12); b.PutByte(2); b.PutUShort(1); b.PutUInt(121);
            }, () => sync != null);
            Assert.Equal(2, sync.m_listHandbook.Count);
            Assert.Equal(11, sync.m_listHandbook[0].m_nId);
            Assert.Equal(EHandlbookState.EHandbookState_Finished, sync.m_listHandbook[0].m_nState);
            Assert.Equal(new List<uint> { 111, 112 }, sync.m_listHandbook[0].m_listFinished);
            Assert.Equal(12, sync.m_listHandbook[1].m_nId);
            Assert.Equal(EHandlbookState.EHandbookState_Rewarded, sync.m_listHandbook[1].m_nState);
            Assert.Equal(new List<uint> { 121 }, sync.m_listHandbook[1].m_listFinished);

            GameMsg_S2C_Item_GethandbookRewardRes rewarded = null;
            GameMsg_C2S_Item_GetHandbookReward reward = new GameMsg_C2S_Item_GetHandbookReward();
            reward.m_nHandbookID = 11;
            core.SendMsg_Item_GetHandbookReward(reward, msg => rewarded = (GameMsg_S2C_Item_GethandbookRewardRes)msg);
            // The reward request is just the ushort handbook id.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_Item_GetHandbookReward));
            Assert.Equal(11, read.GetUShort());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_Item_GethandbookRewardRes, b => b.PutUInt(41), () => rewarded != null);
            Assert.Equal(41u, rewarded.m_nMsgCode);
        }
    }
}
