using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// One mail of GameMsg_S2C_Mail_Sync and GameMsg_S2C_Mail_Receive. m_nID is the 64-bit ID
    /// that the read, get-item and delete requests name.
    /// </summary>
    public class CMailInfo
    {
        public long m_nID = 0;
        public string m_strSenderName = "";
        public string m_strTitle = "";
        public string m_strContent = "";
        public uint m_nSendTime = 0;
        public bool m_bRead = false;
        public bool m_bHasItem = false;

        public void DoDecode(NetReadBuffer DataIn)
        {
            m_nID = DataIn.GetInt64();
            m_strSenderName = DataIn.GetPerfixString();
            m_strTitle = DataIn.GetPerfixString();
            m_strContent = DataIn.GetPerfixString();
            m_nSendTime = DataIn.GetUInt();
            m_bRead = DataIn.GetBool();
            m_bHasItem = DataIn.GetBool();
        }
    }
}
