/*
 * Checks the player-facing messages of the client core: role creation, profile edits, decorations,
 * another role's full info, attribute refresh, zone entry, settings, line switch, charge info and
 * the novice guide. Each test either sends a request and reads its captured body back until
 * nothing remains, or writes a server body and checks the object that reaches a callback. Some
 * results come to a callback passed with the request, and others only to a push handler, which
 * must be registered before the matching Reply. Values are chosen to be distinct, so a field read
 * in the wrong place or with the wrong width fails.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Role creation, profile edits, decorations, other role's info, attribute refresh,
    /// zone, settings, line switch, charge info and novice guide.
    /// </summary>
    public class PlayerTests : ClientTestBase
    {
        public PlayerTests()
        {
            ConnectClient();
        }

        [Fact]
        public void CreateRoleAnswersTheServersRequireAndReportsFailureAndSuccess()
        {
            GameMsg_S2C_RequireCreateRole require = null;
            GameMsg_S2C_CreateRoleFail fail = null;
            GameMsg_S2C_CreateRoleSuc suc = null;
            core.RegPushMsgPlayerCreateRoleRequest(msg => require = msg);
            core.RegPushMsgPlayerCreateRoleSucceed(msg => suc = msg);
            // The require push has an empty body, and only its arrival is checked. Success is
            // registered as a push, while the callback passed with the create request receives the
            // failure message.
            Reply(GameMsgType.MSG_S2C_RequireCreateRole, b => { }, () => require != null);

            GameMsg_C2S_CreateRole create = new GameMsg_C2S_CreateRole();
            create.m_strRoleName = "Star";
            create.m_nSex = 2;
            core.SendMsgPlayerReqCreateRole(create, msg => fail = msg);
            // The create request is the name, read with GetPerfixString, followed by sex as one
            // byte.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_CreateRole));
            Assert.Equal("Star", read.GetPerfixString());
            Assert.Equal(2, read.GetByte());
            Assert.Equal(0, read.remaining());

            // The failure body is a single error string.
            Reply(GameMsgType.MSG_S2C_CreateRoleFail, b => b.PutString("name taken"), () => fail != null);
            Assert.Equal("name taken", fail.m_strError);

            // The success body is a uint role id followed by the name.
            Reply(GameMsgType.MSG_S2C_CreateRoleSuc, b => { b.PutUInt(70001); b.PutString("Star2"); }, () => suc != null);
            Assert.Equal(70001u, suc.m_nRoleID);
            Assert.Equal("Star2", suc.m_strRoleName);
        }

        [Fact]
        public void NameSignatureCityAndBirthdayChangesRoundTrip()
        {
            GameMsg_S2C_ChangeRoleNameRes name = null;
            GameMsg_C2S_ChangeRoleName nameReq = new GameMsg_C2S_ChangeRoleName();
            nameReq.m_strRoleName = "Neo";
            core.SendMsgChangeRoleName(nameReq, msg => name = msg);
            // A name change sends only the name string. The reply is a uint code plus the accepted
            // name.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_ChangeRoleName));
            Assert.Equal("Neo", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_ChangeRoleNameRes, b => { b.PutUInt(4); b.PutString("Neo"); }, () => name != null);
            Assert.Equal(4u, name.m_nMsgCode);
            Assert.Equal("Neo", name.m_strName);

            GameMsg_S2C_ChangeSignature sign = null;
            GameMsg_C2S_ChangeSignature signReq = new GameMsg_C2S_ChangeSignature();
            signReq.m_strChangeSignature = "dance on";
            core.SendMsgChangeSignature(signReq, msg => sign = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_ChangeSignature));
            Assert.Equal("dance on", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            // The signature and city replies start with a byte result code, not the uint used by
            // the name change.
            Reply(GameMsgType.MSG_S2C_ChangeSignatureRes, b => { b.PutByte(5); b.PutString("dance on!"); }, () => sign != null);
            Assert.Equal(5, sign.m_nRes);
            Assert.Equal("dance on!", sign.m_str);

            GameMsg_S2C_ChangeRoleCityRes city = null;
            GameMsg_C2S_ChangeRoleCity cityReq = new GameMsg_C2S_ChangeRoleCity();
            cityReq.m_strChangeCity = "Hangzhou";
            core.SendMsgChangeCity(cityReq, msg => city = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_ChangeRoelCity));
            Assert.Equal("Hangzhou", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_ChangeRoleCityRes, b => { b.PutByte(6); b.PutString("Suzhou"); }, () => city != null);
            Assert.Equal(6, city.m_nRes);
            Assert.Equal("Suzhou", city.m_str);

            GameMsg_S2C_ChangeBirthdayRes birthday = null;
            GameMsg_C2S_ChangeBirthday birthdayReq = new GameMsg_C2S_ChangeBirthday();
            birthdayReq.m_szYear = "1999";
            birthdayReq.m_szMonth = "07";
            birthdayReq.m_szDay = "23";
            core.SendMsgChangeBirthday(birthdayReq, msg => birthday = msg);
            // The birthday goes out as three separate strings, for year, month and day.
            read = Read(Sent(GameMsgType.MSG_C2S_ChangeBirthday));
            Assert.Equal("1999", read.GetPerfixString());
            Assert.Equal("07", read.GetPerfixString());
            Assert.Equal("23", read.GetPerfixString());
            Assert.Equal(0, read.remaining());
            // The reply is a byte result, the birthday string, then a constellation byte.
            Reply(GameMsgType.MSG_S2C_ChangeBirthdayRes, b => { b.PutByte(7); b.PutString("1999-07-23"); b.PutByte(5); }, () => birthday != null);
            Assert.Equal(7, birthday.m_nRes);
            Assert.Equal("1999-07-23", birthday.m_birthday);
            Assert.Equal(5, birthday.m_constellation);
        }

        [Fact]
        public void DecorationsAreChangedBoughtAndSynced()
        {
            GameMsg_S2C_ChangeDecorationRes change = null;
            GameMsg_C2S_ChangeDecoration changeReq = new GameMsg_C2S_ChangeDecoration();
            changeReq.m_nId = 3101;
            core.SendMsgChangeDerocation(changeReq, msg => change = msg);
            // Change and buy both send the decoration id as a uint and get back a single-byte
            // result.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_ChangeDecoration));
            Assert.Equal(3101u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_ChangeDecorationRes, b => b.PutByte(8), () => change != null);
            Assert.Equal(8, change.m_nRes);

            GameMsg_S2C_BuyDecorationRes buy = null;
            GameMsg_C2S_BuyDecoration buyReq = new GameMsg_C2S_BuyDecoration();
            buyReq.m_nId = 3202;
            core.SendMsgBuyDerocation(buyReq, msg => buy = msg);
            read = Read(Sent(GameMsgType.MSG_C2S_BuyDecoration));
            Assert.Equal(3202u, read.GetUInt());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_BuyDecorationRes, b => b.PutByte(9), () => buy != null);
            Assert.Equal(9, buy.m_nRes);

            MSG_S2C_SerializeDecoration sync = null;
            core.RegPushMsgSerializeDecoration(msg => sync = msg);
            // The decoration sync is a ushort count followed by uint ids. The count is kept in
            // m_nHadCount alongside the array.
            Reply(GameMsgType.MSG_S2C_SerializeDecorationInfo, b => { b.PutUShort(2); b.PutUInt(3101); b.PutUInt(3202); }, () => sync != null);
            Assert.Equal(2, sync.m_nHadCount);
            Assert.Equal(new uint[] { 3101, 3202 }, sync.m_nHadDecorationArray);
        }

        [Fact]
        public void OtherRoleInfoIsRequestedAndDecoded()
        {
            GameMsg_S2C_GetPlayerInfoRes result = null;
            GameMsg_C2S_GetPlayerInfo request = new GameMsg_C2S_GetPlayerInfo();
            request.m_nRoleID = 80808;
            core.GetOtherRoleInfo(request, msg => result = msg);
            // The request carries only the uint role id.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_GetRoleInfo));
            Assert.Equal(80808u, read.GetUInt());
            Assert.Equal(0, read.remaining());

            Reply(GameMsgType.MSG_S2C_GetRoleInfo, b =>
            {
                // The base block is a uint role id, byte sex, name, byte VIP level, ushort level,
                // uint dance group id, group name, birthday, byte constellation and city.
                b.PutUInt(80808); b.PutByte(1); b.PutString("Rin"); b.PutByte(3); b.PutUShort(45);
                b.PutUInt(606); b.PutString("Crew"); b.PutString("2001-02-03"); b.PutByte(11); b.PutString("Xian");
                // Next come a byte constellation and a byte model id, a signed int current line
                // (-2 checks the sign), a uint room id, a byte room state, and a ushort-counted
                // equip list.
                b.PutByte(12); b.PutByte(13); b.PutInt(-2); b.PutUInt(1401); b.PutByte(14);
                b.PutUShort(2); b.PutUInt(5001); b.PutUInt(5002);
                // The couple block is a uint couple id, couple date and marriage date, then a byte
                // couple sex, followed by the ushort-counted sprite list.
                b.PutUInt(90909); b.PutUInt(111); b.PutUInt(222); b.PutByte(2);
                b.PutUShort(2);
                PutSprite(b, "sp-a", 71, "Ami", 4);
                PutSprite(b, "sp-b", 72, "Bo", 5);
                // Then come a byte star skill, the sign, the couple name, the online flag, uints
                // for popularity, wealth and time, and a present list of uint id and count pairs.
                b.PutByte(15); b.PutString("hello"); b.PutString("Kai"); b.PutBool(true);
                b.PutUInt(333); b.PutUInt(444); b.PutUInt(555);
                b.PutUShort(2); b.PutUInt(61); b.PutUInt(7); b.PutUInt(62); b.PutUInt(8);
                // Last are three counted lists: couple actions and achievements as uints, and
                // handbook ids as ushorts.
                b.PutUShort(2); b.PutUInt(8801); b.PutUInt(8802);
                b.PutUShort(2); b.PutUInt(9901); b.PutUInt(9902);
                b.PutUShort(2); b.PutUShort(31); b.PutUShort(32);
            }, () => result != null);

            // The first block lands in the nested BasePlayerInfo, while the second constellation
            // byte goes to the outer object.
            COtherRoleInfo info = result.m_Info;
            BasePlayerInfo basic = info.basePlayerInfo;
            Assert.Equal(80808u, basic.m_nRoleID);
            Assert.Equal(1, basic.m_nSex);
            Assert.Equal("Rin", basic.m_strName);
            Assert.Equal(3, basic.m_nVipLev);
            Assert.Equal(45, basic.m_nLev);
            Assert.Equal(606u, basic.m_nDanceGroupId);
            Assert.Equal("Crew", basic.m_strDanceGroupName);
            Assert.Equal("2001-02-03", basic.m_strBirthDay);
            Assert.Equal(11, basic.m_nConstellation);
            Assert.Equal("Xian", basic.m_strCity);
            Assert.Equal(12, info.m_nConstellation);
            Assert.Equal(13, info.m_ModelID);
            Assert.Equal(-2, info.m_nCurLine);
            Assert.Equal(1401u, info.m_nRoomId);
            Assert.Equal(14, info.m_nRoomState);
            Assert.Equal(new List<uint> { 5001, 5002 }, info.m_ListEquip);
            Assert.Equal(90909u, info.m_nCoupleID);
            Assert.Equal(111u, info.m_nCoupleDate);
            Assert.Equal(222u, info.m_nMarriageDate);
            Assert.Equal(2, info.m_nCoupleSex);
            Assert.Equal(2, info.m_SpriteList.Count);
            // Only the second sprite is checked in full; its values follow from PutSprite with
            // state 5.
            SpriteBase sprite = info.m_SpriteList[1];
            Assert.Equal("sp-b", sprite.m_strID);
            Assert.Equal(72u, sprite.m_nTypeID);
            Assert.Equal(5, sprite.m_nState);
            Assert.Equal("Bo", sprite.m_strName);
            Assert.Equal(6, sprite.m_nLevel);
            Assert.Equal(7000u, sprite.m_nExp);
            Assert.Equal(8, sprite.m_nSatiety);
            Assert.Equal(15, info.m_nUsingStarSkill);
            Assert.Equal("hello", info.m_strSign);
            Assert.Equal("Kai", info.m_strCoupleName);
            Assert.True(info.m_bIsOnline);
            Assert.Equal(333u, info.m_nPopularity);
            Assert.Equal(444u, info.m_nWealth);
            Assert.Equal(555u, info.m_nTime);
            Assert.Equal(2, info.Presents.Count);
            Assert.Equal(62u, info.Presents[1].m_nPresentID);
            Assert.Equal(8u, info.Presents[1].m_nCount);
            Assert.Equal(new List<uint> { 8801, 8802 }, info.m_listCoupleActions);
            Assert.Equal(new List<uint> { 9901, 9902 }, info.m_listAchievement);
            Assert.Equal(new List<ushort> { 31, 32 }, info.m_listHandBook);
        }

        /// <summary>
        /// The sprite order is id, uint type, byte state, name, ushort level (state + 1), uint exp
        /// (1000 * state + 2000) and ushort satiety (state + 3). State 5 gives level 6, exp 7000
        /// and satiety 8.
        /// </summary>
        private static void PutSprite(NetWriteBuffer b, string id, uint type, string name, byte state)
        {
            b.PutString(id); b.PutUInt(type); b.PutByte(state); b.PutString(name);
            b.PutUShort((ushort)(state + 1)); b.PutUInt(1000u * state + 2000); b.PutUShort((ushort)(state + 3));
        }

        [Fact]
        public void AttributeRefreshReadsOnlyTheAttributesSelectedByTheMask()
        {
            GameMsg_S2C_RefreshAttrChange attr = null;
            core.RegPushMsgRefreshAttrChange(msg => attr = msg);
            // The mask sets one bit per attribute at the position given by its enum value, and
            // only these six attributes are flagged.
            uint mask = 1u << (int)EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_NAME
                | 1u << (int)EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_GENDER
                | 1u << (int)EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_LEVEL
                | 1u << (int)EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_GOLD
                | 1u << (int)EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_CONSTELLATION
                | 1u << (int)EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_WEALTH;
            Reply(GameMsgType.MSG_S2C_RefreshAttrChange, b =>
            {
                // After the mask, the body holds just the six selected values: the name, a byte
                // gender, a ushort level, and uints for gold, constellation and wealth.
                b.PutUInt(mask);
                b.PutString("Mika"); b.PutByte(2); b.PutUShort(37); b.PutUInt(123456); b.PutUInt(9); b.PutUInt(777);
            }, () => attr != null);

            Assert.Equal("Mika", attr.roleName);
            Assert.Equal(2, attr.sex);
            Assert.Equal(37, attr.level);
            Assert.Equal(123456u, attr.gold);
            Assert.Equal(9u, attr.constellation);
            Assert.Equal(777u, attr.wealth);
            // Attributes whose bits are clear stay at zero, which shows the decoder reads nothing
            // for them.
            Assert.Equal(0u, attr.roleID);
            Assert.Equal(0u, attr.exp);
            Assert.Equal(0u, attr.popularity);
        }

        [Fact]
        public void EnterZoneAndNoviceGuideSendTheirFields()
        {
            GameMsg_C2S_EnterZone zone = new GameMsg_C2S_EnterZone();
            zone.m_nLocation = 6;
            core.SendMsgEnterZone(zone);
            // Zone entry is a single location byte.
            Assert.Equal(new byte[] { 6 }, Sent(GameMsgType.MSG_C2S_EnterZone).Body);

            core.SendMsg_SaveNoviceGuideProgress(1, 2, 3);
            // The three guide arguments each go out as one byte, in argument order.
            Assert.Equal(new byte[] { 1, 2, 3 }, Sent(GameMsgType.GameMsg_C2S_NewPlayerGuide).Body);
        }

        [Fact]
        public void PlayerSettingsArePushedAndSaved()
        {
            GameMSG_S2C_SendPlayerSetting pushed = null;
            core.RegReceivePlayerSetting(msg => pushed = msg);
            // The settings body is a ushort count, then a byte setting key and a ushort value for
            // each entry.
            Reply(GameMsgType.MSG_S2C_SendPlayerSetting, b =>
            {
                b.PutUShort(2);
                b.PutByte((byte)EPlayerSetting.VIPShowAction); b.PutUShort(300);
                b.PutByte((byte)EPlayerSetting.WifiDownload); b.PutUShort(400);
            }, () => pushed != null);
            Assert.Equal(2, pushed.Settings.Count);
            Assert.Equal(300, pushed.Settings[EPlayerSetting.VIPShowAction]);
            Assert.Equal(400, pushed.Settings[EPlayerSetting.WifiDownload]);

            GameMsg_S2C_OptionSettingRes saved = null;
            Dictionary<EPlayerSetting, ushort> settings = new Dictionary<EPlayerSetting, ushort>();
            settings[EPlayerSetting.VIPRoomAction] = 500;
            settings[EPlayerSetting.ReceiveRoomInvitation] = 600;
            // The saved settings are expected on the wire in the order they were added to the
            // dictionary, each as a byte key then a ushort value.
            core.SavePlayerSetting(settings, msg => saved = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_OptionSetting));
            Assert.Equal(2, read.GetUShort());
            Assert.Equal((byte)EPlayerSetting.VIPRoomAction, read.GetByte());
            Assert.Equal(500, read.GetUShort());
            Assert.Equal((byte)EPlayerSetting.ReceiveRoomInvitation, read.GetByte());
            Assert.Equal(600, read.GetUShort());
            Assert.Equal(0, read.remaining());
            Reply(GameMsgType.MSG_S2C_OptionSettingRes, b => b.PutUInt(10), () => saved != null);
            Assert.Equal(10u, saved.MsgCode);
        }

        [Fact]
        public void SwitchLineSendsTheLineAndResultReachesCallback()
        {
            GameMsg_S2C_SwitchLineRes result = null;
            core.SendMsgSwitchLine(70000, msg => result = msg);
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_C2S_SwitchLine));
            // 70000 exceeds the ushort range (65535), so reading it back checks that the line is
            // written as a full 32-bit int.
            Assert.Equal(70000, read.GetInt());
            Assert.Equal(0, read.remaining());

            // The result is a byte result followed by a signed int destination line. The same byte
            // is exposed both as a raw value and cast to SwitchLineResult.
            Reply(GameMsgType.MSG_S2C_SwitchLineRes, b => { b.PutByte(3); b.PutInt(4); }, () => result != null);
            Assert.Equal(3, result.m_result);
            Assert.Equal((SwitchLineResult)3, result.m_enumResult);
            Assert.Equal(4, result.m_dstLine);
        }

        [Fact]
        public void ChargeInfoUpdateAndFirstChargeRewardRoundTrip()
        {
            GameMsg_S2C_GetChargeInfoRes info = null;
            core.SendMsgGetChargeInfo(msg => info = msg);
            // The charge info request has an empty body.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_GetChargeInfo).Body);
            Reply(GameMsgType.MSG_S2C_GetChargeInfoRes, b =>
            {
                // The reply is a ushort-counted list of ushort charge ids, then three flags for
                // first-charge reward, card charged and charged. The middle flag differs from the
                // other two, so a swap involving it fails.
                b.PutUShort(2); b.PutUShort(11); b.PutUShort(12);
                b.PutBool(true); b.PutBool(false); b.PutBool(true);
            }, () => info != null);
            Assert.Equal(new List<ushort> { 11, 12 }, info.m_listChargeID);
            Assert.True(info.m_bCanGetFirstChargeReward);
            Assert.False(info.m_bHasCardCharged);
            Assert.True(info.m_bHasCharged);

            GameMsg_S2C_UpdateCharge update = null;
            core.RegUpdateChargeRes(msg => update = msg);
            Reply(GameMsgType.MSG_S2C_UpdateCharge, b =>
            {
                // The update body is a uint code, a ushort charge id, a bool, the order id, a uint
                // gem count and the payment type. The two string fields are written with PutUTF8
                // instead of PutString.
                b.PutUInt(13); b.PutUShort(14); b.PutBool(true);
                PutUTF8(b, "order-15"); b.PutUInt(16); PutUTF8(b, "card");
            }, () => update != null);
            Assert.Equal(13u, update.m_nMsgCode);
            Assert.Equal(14, update.m_nChargeID);
            Assert.True(update.m_bCanGetFirstChargeReward);
            Assert.Equal("order-15", update.m_strOrderId);
            Assert.Equal(16u, update.m_nGetGem);
            Assert.Equal("card", update.m_nPaymentType);

            GameMsg_S2C_GetFirstChargeRewardRes reward = null;
            core.SendMsgGetFirstChargeReward(msg => reward = msg);
            // The first-charge reward request also has no body, and its result is a single uint
            // code.
            Assert.Empty(Sent(GameMsgType.MSG_C2S_GetFirstChargeReward).Body);
            Reply(GameMsgType.MSG_S2C_GetFirstChargeRewardRes, b => b.PutUInt(17), () => reward != null);
            Assert.Equal(17u, reward.m_nMsgCode);
        }
    }
}
