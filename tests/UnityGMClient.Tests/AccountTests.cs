/*
 * Tests the account messages end to end through a connected client. Each test sends a request
 * through core, reads the body of the frame that Sent returns field by field, and checks that no
 * bytes are left over. It then passes Reply a lambda that builds the answer body and a condition
 * on the callback's result, and asserts the fields decoded from that answer.
 */
using System.Security.Cryptography;
using System.Text;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;
using Xunit;

namespace UnityGMClient.Tests
{
    /// <summary>
    /// Login, create account, heartbeat, game server list, check charge.
    /// </summary>
    public class AccountTests : ClientTestBase
    {
        public AccountTests()
        {
            // xUnit creates a new instance for each test, so every test starts with its own
            // connected client.
            ConnectClient();
        }

        [Fact]
        public void LoginSendsAccountAndPasswordHashAndResultReachesCallback()
        {
            GameMsg_S2C_LoginResult result = null;
            GameMsg_C2S_Login login = new GameMsg_C2S_Login();
            login.m_strAccount = "dancer01";
            login.m_strPassword = "secret";
            core.SendMsgLoginSystemReqLogin(login, msg => result = msg);

            // The account "dancer01" takes 2+8 bytes and the hash takes 16, so the body is 26
            // bytes long; remaining() of 0 shows that nothing follows the hash.
            NetReadBuffer read = Read(Sent(GameMsgType.MSG_ACCOUNT_Login));
            Assert.Equal("dancer01", read.GetPerfixString());
            // The expected digest is computed here with the standard MD5 over the UTF-8 bytes,
            // independently of the client's hashing code.
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("secret"));
            for (int i = 0; i < 16; i++) Assert.Equal(hash[i], read.GetByte());
            Assert.Equal(0, read.remaining());

            // Result 3 is not success, yet it still reaches the callback, because the decoder
            // passes the code through without judging it.
            Reply(GameMsgType.MSG_ACCOUNT_LoginResult, b => { b.PutByte(3); b.PutString("wrong password"); }, () => result != null);
            Assert.Equal(3, result.m_nResult);
            Assert.Equal("wrong password", result.m_strError);
        }

        [Fact]
        public void CreateAccountSendsAccountAndResultReachesCallback()
        {
            GameMsg_S2C_CreateAccountResult result = null;
            GameMsg_C2S_CreateAccount create = new GameMsg_C2S_CreateAccount();
            create.m_strAccount = "newbie";
            create.m_strPassword = "pw";
            core.SendMsgLoginSystemCreateAccount(create, msg => result = msg);

            NetReadBuffer read = Read(Sent(GameMsgType.MSG_ACCOUNT_CreateAccount));
            Assert.Equal("newbie", read.GetPerfixString());
            // A digest is always 16 bytes, whatever the length of the password.
            Assert.Equal(16, read.remaining());

            Reply(GameMsgType.MSG_ACCOUNT_CreateAccountResult, b => { b.PutByte(0); b.PutString(""); }, () => result != null);
            Assert.Equal(0, result.m_nResult);
        }

        [Fact]
        public void HeartBeatRequestIsAnswered()
        {
            GameMsg_HeartBeatRequest request = null;
            // The push handler sends the response from inside its own callback, and the response
            // frame is expected to have an empty body.
            core.RegPushMsgLoginHeartBeatRequest(msg => { request = msg; core.SendMsgLoginHeartBeatResponse(new GameMsg_HeartBeatResponse()); });
            Reply(GameMsgType.MSG_ACCOUNT_HeartBeatRequest, b => b.PutInt(123456), () => request != null);
            Assert.Equal(123456, request.m_nServerTime);
            Assert.Empty(Sent(GameMsgType.MSG_ACCOUNT_HeartBeatResponse).Body);
        }

        [Fact]
        public void GameServerListIsRequestedAndDecoded()
        {
            GameMsg_Account_S2C_GetGameServersInfoRes result = null;
            core.SendMsgGetGameServersInfo(msg => result = msg);
            Assert.Empty(Sent(GameMsgType.MSG_Account_C2S_GetGameServersInfo).Body);

            // Body layout: an int current line, a ushort count, then three ints per server, so
            // 4+2+2×12 = 30 bytes; entry [1] is the second triple.
            Reply(GameMsgType.MSG_Account_S2C_GetGameServersInfoRes, b =>
            {
                b.PutInt(2);
                b.PutUShort(2);
                b.PutInt(1); b.PutInt(10); b.PutInt(100);
                b.PutInt(2); b.PutInt(20); b.PutInt(200);
            }, () => result != null);
            Assert.Equal(2, result.m_currentLine);
            Assert.Equal(2, result.m_listGameServersInfo.Length);
            Assert.Equal(20, result.m_listGameServersInfo[1].m_nOnlinePlayersNum);
            Assert.Equal(200, result.m_listGameServersInfo[1].m_nLimitNum);
        }

        [Fact]
        public void CheckChargeSendsItsFieldsAndResultReachesCallback()
        {
            GameMsg_S2C_CheckChargeRes result = null;
            // The three arguments go out as a ushort, a length-prefixed string and a bool,
            // 2+(2+8)+1 = 13 bytes, so a charge ID must fit in 16 bits.
            core.SendMsgCheckCharge(42, "device-7", true, msg => result = msg);

            NetReadBuffer read = Read(Sent(GameMsgType.MSG_ACCOUNT_C2S_CheckCharge));
            Assert.Equal(42, read.GetUShort());
            Assert.Equal("device-7", read.GetPerfixString());
            Assert.True(read.GetBool());
            Assert.Equal(0, read.remaining());

            // The reply is a uint, a ushort and a uint, 10 bytes in all, read into the message
            // code, charge ID and account ID in that order.
            Reply(GameMsgType.MSG_ACCOUNT_S2C_CheckChargeRes, b => { b.PutUInt(5); b.PutUShort(42); b.PutUInt(9001); }, () => result != null);
            Assert.Equal(5u, result.m_nMsgCode);
            Assert.Equal(42, result.m_nChargeID);
            Assert.Equal(9001u, result.m_nAccountID);
        }
    }
}
