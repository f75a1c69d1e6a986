/*
 * Defines the mail messages exchanged with the server. The client encodes requests that carry mail
 * IDs, and it decodes replies and pushes into public fields. Each server-to-client type exposes a
 * static CreateMsg, so a processor can register it as a factory keyed by message type; the
 * client-to-server types only override doEncode. Fields are read and written in a fixed order, so
 * each method must match the server's byte layout exactly. Every list goes on the wire behind an
 * unsigned 16-bit count.
 */
using System.Collections.Generic;

using UnityGMClient.Network;
using UnityGMClient.Network.Utility;


namespace UnityGMClient
{           
    public class GameMsg_S2C_Mail_Sync : GameMsgBase
    {
        /// <summary>
        /// First field of the sync message, decoded before the mail count.
        /// </summary>
        public bool m_IsEnd = false;
        public List<CMailInfo> list = new List<CMailInfo>();

        public GameMsg_S2C_Mail_Sync()
            : base(GameMsgType.MSG_S2C_Mail_Sync)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_IsEnd = DataIn.GetBool();

            // The count is an unsigned 16-bit value, so one message holds at most 65535 mails; a
            // count of 0 leaves list empty.
            ushort num = DataIn.GetUShort();
            for (int i = 0; i < num; ++i)
            {
                CMailInfo info = new CMailInfo();
                // Each CMailInfo consumes its own bytes from the shared buffer, so entries must be
                // decoded one after another in wire order.
                info.DoDecode(DataIn);
                // Entries are appended, so decoding the same instance twice would keep the first
                // batch as well; CreateMsg returns a fresh instance on each call.
                list.Add(info);
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Mail_Sync();
        }
    }

    public class GameMsg_S2C_Mail_Receive : GameMsgBase
    {
        public CMailInfo m_mail;

        public GameMsg_S2C_Mail_Receive()
            : base(GameMsgType.MSG_S2C_Mail_Receive)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // A new CMailInfo is made on every decode, so the mail never carries state from an
            // earlier decode.
            m_mail = new CMailInfo();
            m_mail.DoDecode(DataIn);
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Mail_Receive();
        }
    }

    public class GameMsg_C2S_Mail_Read : GameMsgBase
    {
        public long m_nID;

        public GameMsg_C2S_Mail_Read()
            : base(GameMsgType.MSG_C2S_Mail_Read)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The mail ID is written as a signed 64-bit integer and is the request's only field.
            DataOut.PutInt64(m_nID);

            return true;
        }
    }

    public class GameMsg_S2C_Mail_ReadRes : GameMsgBase
    {
        public uint m_nMsgCode;

        public GameMsg_S2C_Mail_ReadRes()
            : base(GameMsgType.MSG_S2C_Mail_ReadRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Result code of the read request; it is not interpreted here.
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Mail_ReadRes();
        }
    }

    public class GameMsg_C2S_Mail_GetItem : GameMsgBase
    {
        public long m_nID;

        public GameMsg_C2S_Mail_GetItem()
            : base(GameMsgType.MSG_C2S_Mail_GetItem)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutInt64(m_nID);

            return true;
        }
    }

    public class GameMsg_S2C_Mail_GetItemRes : GameMsgBase
    {
        public uint m_nMsgCode;

        public GameMsg_S2C_Mail_GetItemRes()
            : base(GameMsgType.MSG_S2C_Mail_GetItemRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Result code of the item claim for one mail; it is not interpreted here.
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Mail_GetItemRes();
        }
    }

    public class GameMsg_C2S_Mail_GetAllItems : GameMsgBase
    {
        public GameMsg_C2S_Mail_GetAllItems()
            : base(GameMsgType.MSG_C2S_Mail_GetAllItems)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // Empty body; the message type alone forms the request.
            return true;
        }
    }

    public class GameMsg_S2C_Mail_GetAllItemsRes : GameMsgBase
    {
        public List<long> m_listIDs = new List<long>();

        public GameMsg_S2C_Mail_GetAllItemsRes()
            : base(GameMsgType.MSG_S2C_Mail_GetAllItemsRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // A 16-bit count, then that many 64-bit mail IDs, each appended to m_listIDs in wire
            // order.
            ushort num = DataIn.GetUShort();
            for (int i = 0; i < num; ++i)
            {
                m_listIDs.Add(DataIn.GetInt64());
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Mail_GetAllItemsRes();
        }
    }

    public class GameMsg_C2S_Mail_Delete : GameMsgBase
    {
        public List<long> m_listIDs = new List<long>();

        public GameMsg_C2S_Mail_Delete()
            : base(GameMsgType.MSG_C2S_Mail_Delete)
        {
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            // The cast keeps only the low 16 bits, and the loop is bounded by the same value, so
            // count and payload stay consistent: 70000 IDs would write 4464 and then only the
            // first 4464 IDs.
            ushort num = (ushort)m_listIDs.Count;
            DataOut.PutUShort(num);

            for (int i = 0; i < num; ++i)
            {
                DataOut.PutInt64(m_listIDs[i]);
            }

            return true;
        }
    }

    public class GameMsg_S2C_Mail_DeleteRes : GameMsgBase
    {
        public uint m_nMsgCode;

        public GameMsg_S2C_Mail_DeleteRes()
            : base(GameMsgType.MSG_S2C_Mail_DeleteRes)
        {
        }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Result code of the delete request; it is not interpreted here.
            m_nMsgCode = DataIn.GetUInt();

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_Mail_DeleteRes();
        }
    }
}
