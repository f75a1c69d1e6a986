using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 登录请求: the account name, then the MD5 of the password (ALROVIA.getMd5Hash) as 16 bytes,
    /// so the password itself never goes over the wire.
    /// </summary>
    public class GameMsg_C2S_Login : GameMsgBase
    {
        public string m_strAccount = "";
        public string m_strPassword = "";

        public GameMsg_C2S_Login()
            : base(GameMsgType.MSG_ACCOUNT_Login)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strAccount);
            DataOut.PutBytes(ALROVIA.getMd5Hash(m_strPassword));
            return true;
        }
    }

    /// <summary>
    /// 登录结果: a result code (0 is success), then the error text.
    /// </summary>
    public class GameMsg_S2C_LoginResult : GameMsgBase
    {
        public byte m_nResult = 0;
        public string m_strError = "";

        public GameMsg_S2C_LoginResult()
            : base(GameMsgType.MSG_ACCOUNT_LoginResult)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nResult = DataIn.GetByte();
            m_strError = DataIn.GetPerfixString();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_LoginResult();
        }
    }

    /// <summary>
    /// 创建帐号请求: account name and the MD5 of the password, as in GameMsg_C2S_Login.
    /// </summary>
    public class GameMsg_C2S_CreateAccount : GameMsgBase
    {
        public string m_strAccount = "";
        public string m_strPassword = "";

        public GameMsg_C2S_CreateAccount()
            : base(GameMsgType.MSG_ACCOUNT_CreateAccount)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutString(m_strAccount);
            DataOut.PutBytes(ALROVIA.getMd5Hash(m_strPassword));
            return true;
        }
    }

    /// <summary>
    /// 创建帐号结果: a result code (0 is success), then the error text.
    /// </summary>
    public class GameMsg_S2C_CreateAccountResult : GameMsgBase
    {
        public byte m_nResult = 0;
        public string m_strError = "";

        public GameMsg_S2C_CreateAccountResult()
            : base(GameMsgType.MSG_ACCOUNT_CreateAccountResult)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nResult = DataIn.GetByte();
            m_strError = DataIn.GetPerfixString();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_CreateAccountResult();
        }
    }
}
