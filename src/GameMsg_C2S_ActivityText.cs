/*
 * Decodes a list of activity text entries. An empty request asks for them, and the reply reads a
 * result code, a ushort count and that many ActivityText entries from one buffer. ActivityText's
 * constructor reads six UTF-8 strings in a fixed order, so the entries are consumed back to back.
 */
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
    public class ActivityText
    {
        public string m_strTitle;
        public string m_strContent;
        public string m_strBanner;
        public string m_strTime;
        public string m_strName;
        public string m_strPics;

        /// <summary>
        /// Wire order is title, content, banner, time, name, pictures. Swapping any two reads would
        /// silently swap the contents of those fields.
        /// </summary>
        public ActivityText(Network.Utility.NetReadBuffer DataIn)
        {
            m_strTitle   = DataIn.GetUTF8String();
            m_strContent = DataIn.GetUTF8String();
            m_strBanner  = DataIn.GetUTF8String();
            m_strTime    = DataIn.GetUTF8String();
            m_strName    = DataIn.GetUTF8String();
            m_strPics    = DataIn.GetUTF8String();
        }
    }

    public class GameMsg_C2S_GetActivityTextInfo : GameMsgBase
    {
        public GameMsg_C2S_GetActivityTextInfo():base(GameMsgType.MSG_C2S_GetActivityTextInfo)
        {}
    }

    public class GameMsg_S2C_GetActivityTextInfoRes : GameMsgBase
    {
        public uint m_nMsgCode;
        public List<ActivityText> m_listText;

        public GameMsg_S2C_GetActivityTextInfoRes():base(GameMsgType.MSG_S2C_GetActivityTextInfoRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            ushort nCount = DataIn.GetUShort();
            m_listText = new List<ActivityText>();
            for (ushort i = 0; i < nCount; ++i)
            {
                m_listText.Add(new ActivityText(DataIn));
            }
            return true;
        }

        /// <summary>
        /// The factory returns the base type, so callers reach m_listText by casting.
        /// </summary>
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_GetActivityTextInfoRes();
        }
    }
}
