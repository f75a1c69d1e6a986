/*
 * Checks that the room-wide sync pushes reach the handlers registered on core and decode
 * correctly. Each test registers one or two callbacks that store the message. It replies with a
 * hand-built body for the matching message type and waits until the stored value is non-null
 * before asserting. Some registrations are tied to message types whose names differ from the
 * decoded class, for example the title push.
 */
using UnityGMClient.Network;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Room-wide sync pushes: role name/level, items of others, VIP info, sprite info and
    /// star skills, refresh points, equipped title.
    /// </summary>
    public class SyncPushTests : ClientTestBase
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test connects its own client.
        /// </summary>
        public SyncPushTests()
        {
            ConnectClient();
        }

        [Fact]
        public void RoleNameAndLevelPushesReachCallbacks()
        {
            GameMsg_S2C_UpdateRoleName name = null;
            GameMsg_S2C_UpdateRoleLevel level = null;
            core.RegisterUpdateRoomRoleName(msg => name = msg);
            core.RegisterUpdateRoomRoleLevel(msg => level = msg);

            // The role ID is a uint and the name is a string. The name includes a space, so the
            // string is checked as a whole value.
            Reply(GameMsgType.MSG_S2C_UpdateRoleName, b => { b.PutUInt(701); b.PutString("Star Dancer"); }, () => name != null);
            Assert.Equal(701u, name.m_nRoleID);
            Assert.Equal("Star Dancer", name.m_strName);

            // The level 321 is above the byte range, so the assert confirms the level is read as a
            // ushort.
            Reply(GameMsgType.MSG_S2C_UpdateRoleLevel, b => { b.PutUInt(702); b.PutUShort(321); }, () => level != null);
            Assert.Equal(702u, level.m_nRoleID);
            Assert.Equal(321, level.m_nLevel);
        }

        [Fact]
        public void ItemsOfOthersAndVipInfoPushesReachCallbacks()
        {
            GameMsg_S2C_RefreshItemForOther items = null;
            GameMsg_S2C_NotifyRoleVIPInfoChanged vip = null;
            // This handler is registered for the MSG_S2C_RefreshItemForOtherNew type used in the
            // reply below.
            core.RefreshItemForOtherPlayer(msg => items = msg);
            core.RegisterRoleVipInfoChangedNewHandle(msg => vip = msg);

            Reply(GameMsgType.MSG_S2C_RefreshItemForOtherNew, b =>
            {
                // Layout: a uint role ID, a ushort item count, then one uint per item.
                b.PutUInt(801); b.PutUShort(3); b.PutUInt(11); b.PutUInt(22); b.PutUInt(33);
            }, () => items != null);
            Assert.Equal(801u, items.m_nRoleID);
            Assert.Equal(new uint[] { 11, 22, 33 }, items.m_listItems);

            // The VIP push uses the MSG_S2C_NotifyRoleVIPInfoChangedNew type and carries a uint
            // role ID and a byte level.
            Reply(GameMsgType.MSG_S2C_NotifyRoleVIPInfoChangedNew, b => { b.PutUInt(802); b.PutByte(9); }, () => vip != null);
            Assert.Equal(802u, vip.m_nRoleID);
            Assert.Equal(9, vip.m_nVIPLevel);
        }

        [Fact]
        public void SpriteInfoAndStarSkillPushesReachCallbacks()
        {
            GameMsg_S2C_SyncSpriteInfo info = null;
            GameMsg_S2C_SyncSpriteStarSkill skill = null;
            core.RegisterNotifySpriteInfo(msg => info = msg);
            core.RegisterNotifySpriteUsingStarSkill(msg => skill = msg);

            // Sprite info is a uint role ID, a uint type ID and a string name, in that order.
            Reply(GameMsgType.MSG_S2C_SyncSpriteInfo, b => { b.PutUInt(901); b.PutUInt(55); b.PutString("Fluffy"); }, () => info != null);
            Assert.Equal(901u, info.m_nRoleId);
            Assert.Equal(55u, info.m_nTypeID);
            Assert.Equal("Fluffy", info.m_strSpriteName);

            // The star skill push is a uint role ID followed by a byte skill value.
            Reply(GameMsgType.MSG_S2C_SyncSpriteStarSkill, b => { b.PutUInt(902); b.PutByte(4); }, () => skill != null);
            Assert.Equal(902u, skill.m_nRoleID);
            Assert.Equal(4, skill.m_nUsingStarSkill);
        }

        [Fact]
        public void RefreshPointAndStatePushesReachCallbacks()
        {
            GameMsg_S2C_SyncSpriteRefreshPoint points = null;
            GameMsg_S2C_SyncSpriteRefreshPointState state = null;
            core.RegisterNotifySpriteRefreshPoint(msg => points = msg);
            core.RegisterNotifySpriteRefreshPointState(msg => state = msg);

            Reply(GameMsgType.MSG_S2C_SyncSpriteRefreshPoint, b =>
            {
                // Each entry starts with a ushort point number, which becomes the dictionary key.
                // After it come a uint sprite ID, a byte catch mode and a bool fighting flag.
                b.PutUShort(2);
                b.PutUShort(12); b.PutUInt(3001); b.PutByte(2); b.PutBool(true);
                b.PutUShort(34); b.PutUInt(3002); b.PutByte(3); b.PutBool(false);
            }, () => points != null);
            Assert.Equal(2, points.m_mapPoints.Count);
            Assert.Equal(3001u, points.m_mapPoints[12].m_nSpriteID);
            // The test expects a catch mode byte of 2 to decode as ESpriteCatchMode_Test, and 3
            // (below) as ESpriteCatchMode_Destiny.
            Assert.Equal(ESpriteCatchMode.ESpriteCatchMode_Test, points.m_mapPoints[12].m_nCatchMode);
            Assert.True(points.m_mapPoints[12].m_bFighting);
            Assert.Equal(3002u, points.m_mapPoints[34].m_nSpriteID);
            Assert.Equal(ESpriteCatchMode.ESpriteCatchMode_Destiny, points.m_mapPoints[34].m_nCatchMode);
            Assert.False(points.m_mapPoints[34].m_bFighting);

            // The state push is a ushort point and a byte state. The test expects a state byte of
            // 1 to decode as ESpriteRefreshPointState_Destroy.
            Reply(GameMsgType.MSG_S2C_SyncSpriteRefreshPointState, b => { b.PutUShort(34); b.PutByte(1); }, () => state != null);
            Assert.Equal(34, state.m_nPoint);
            Assert.Equal(ESpriteRefreshPointState.ESpriteRefreshPointState_Destroy, state.m_nState);
        }

        [Fact]
        public void EquippedTitlePushReachesCallback()
        {
            GameMsg_S2C_NotifyEquipedTitle title = null;
            core.SyncEquipedTitle(msg => title = msg);

            // The MSG_S2C_NotifyRoleTitleChanged type is decoded into
            // GameMsg_S2C_NotifyEquipedTitle. Its body is a uint role ID followed by a ushort
            // title ID.
            Reply(GameMsgType.MSG_S2C_NotifyRoleTitleChanged, b => { b.PutUInt(1001); b.PutUShort(77); }, () => title != null);
            Assert.Equal(1001u, title.m_nRoleID);
            Assert.Equal(77, title.m_nCurTitleID);
        }
    }
}
