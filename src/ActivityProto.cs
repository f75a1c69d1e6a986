/*
 * Request and response messages for a set of reward activities, plus one sync message. Each
 * request either sends no body or writes one constructor argument in doEncode. Each response has a
 * static factory and a doDecode that, for most types, reads a uint error code first and then
 * activity-specific fields in a fixed order. Lists are sent as a ushort count followed by that
 * many entries, and several list and map values travel as single bytes that are widened to int on
 * decode. Field order in each doDecode must match the server's layout, because every read advances
 * the shared buffer.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;


namespace UnityGMClient
{
    //请求开启的活动列表
    public class GameMsg_C2S_Activity_GetOpenInfo : GameMsgBase
    {
        public GameMsg_C2S_Activity_GetOpenInfo() : base(GameMsgType.MSG_C2S_Activity_GetOpenInfo)
        {
            
        }

        /// <summary>
        /// Writes nothing and returns true, so this request carries no body fields.
        /// </summary>
        public override bool doEncode(NetWriteBuffer DataOut)
        {
            return true;
        }
    }

    //开启的活动列表
    public class GameMsg_S2C_Activity_GetOpenInfo : GameMsgBase
    {
        /// <summary>
        /// One ushort per open activity.
        /// </summary>
        public ushort[] OpeningActiviesIds;

        /// <summary>
        /// Returns a new, undecoded instance; fields stay null or zero until doDecode runs on a
        /// buffer.
        /// </summary>
        public static GameMsg_S2C_Activity_GetOpenInfo CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetOpenInfo();
        }

        public GameMsg_S2C_Activity_GetOpenInfo() : base(GameMsgType.MSG_S2C_Activity_GetOpenInfo)
        { }


        public override bool doDecode(NetReadBuffer DataIn)
        {
            // The count prefix comes before the ids: a count of 3 reads three more ushorts, and a
            // count of 0 leaves an empty, non-null array.
            ushort length = DataIn.GetUShort();
            // A new array is allocated on every decode, so an earlier array held elsewhere is not
            // changed.
            OpeningActiviesIds = new ushort[length];
            for (int i = 0; i < length; i++)
                OpeningActiviesIds[i] = DataIn.GetUShort();
            return true;
        }
    }
    
   

    #region GET VALUE

    //累符数量领取
    public class GameMsg_C2S_Activity_GetAcumLoginInfo : GameMsgBase
    {
        /// <summary>
        /// Declares no doEncode override, unlike the first request class, so its body is whatever
        /// GameMsgBase.doEncode produces.
        /// </summary>
        public GameMsg_C2S_Activity_GetAcumLoginInfo() : base(GameMsgType.MSG_C2S_Activity_GetAcumLoginInfo)
        { }
    }

    //领取的状态
    public class GameMsg_S2C_Activity_GetAcumLoginInfo : GameMsgBase
    {
        public uint ErrorCode;
        public ushort ActivityId;
        public uint LastTime;
        public byte AccumNum;
        /// <summary>
        /// Entries arrive as single bytes and are widened to int, so every value lies in 0 to 255.
        /// </summary>
        public int[] RecordList;

        public static GameMsg_S2C_Activity_GetAcumLoginInfo CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetAcumLoginInfo();
        }

        public GameMsg_S2C_Activity_GetAcumLoginInfo() : base(GameMsgType.MSG_S2C_Activity_GetAcumLoginInfo)
        { }

        public override bool doDecode(NetReadBuffer buffer)
        {
            // Wire order: error code, activity id, last time, accumulated count byte, then a
            // ushort count and that many byte entries.
            ErrorCode = buffer.GetUInt();
            ActivityId = buffer.GetUShort();
            LastTime = buffer.GetUInt();
            // AccumNum is one byte, so counts above 255 cannot be reported here.
            AccumNum = buffer.GetByte();
            ushort length = buffer.GetUShort();
            RecordList = new int[length];

            // A count of 0 leaves RecordList empty but not null.
            for(int i =0 ; i< length; i++)
               RecordList[i] = buffer.GetByte();
            return true;
        }
    }

    public class GameMsg_C2S_Activity_GetAcumLoginReward : GameMsgBase
    {
        byte m_acumNum;

        /// <summary>
        /// The byte given here is the whole request body, written once by doEncode.
        /// </summary>
        public GameMsg_C2S_Activity_GetAcumLoginReward(byte acumNum)
            :base(GameMsgType.MSG_C2S_Activity_GetAcumLoginReward)
        {
            m_acumNum = acumNum;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_acumNum);
            return true; 
        }
    }

    public class GameMsg_S2C_Activity_GetAcumLoginReward : GameMsgBase
    {
        public uint ErrorCode;
        public byte AcumNum;

        public static GameMsg_S2C_Activity_GetAcumLoginReward CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetAcumLoginReward();
        }

        public GameMsg_S2C_Activity_GetAcumLoginReward() : base(GameMsgType.MSG_S2C_Activity_GetAcumLoginReward)
        { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Reads the error code and then a byte of the same width as the request's m_acumNum.
            ErrorCode = DataIn.GetUInt();
            AcumNum = DataIn.GetByte();

            return true;
        }
    }

    #endregion

    #region SEVENDAYREWARD


    //七天登录领取礼包
    public class GameMsg_C2S_Activity_GetSevenDayInfo : GameMsgBase
    {
        /// <summary>
        /// Like GameMsg_C2S_Activity_GetAcumLoginInfo, it has no fields and no doEncode override.
        /// </summary>
        public GameMsg_C2S_Activity_GetSevenDayInfo() : base(GameMsgType.MSG_C2S_Activity_GetSevenDayInfo)
        {

        }
    }

    //领取红包proto
    public class GameMsg_S2C_Activity_GetSevenDayInfoRes : GameMsgBase
    {
        public uint ErrorCode;
        public ushort ActivityId;
        public uint FirstTime;
        /// <summary>
        /// Kept as the raw byte read from the wire; nothing here unpacks its bits.
        /// </summary>
        public byte BitRecord;

        public static GameMsg_S2C_Activity_GetSevenDayInfoRes CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetSevenDayInfoRes();
        }

        public GameMsg_S2C_Activity_GetSevenDayInfoRes() : base(GameMsgType.MSG_S2C_Activity_GetSevenDayInfoRes)
        {
        }

        public override bool doDecode(NetReadBuffer buffer)
        {
            // Fixed-size reply with no list: error code, activity id, first time, then the byte
            // record.
            ErrorCode = buffer.GetUInt();
            ActivityId = buffer.GetUShort();
            FirstTime = buffer.GetUInt();
            BitRecord = buffer.GetByte();

            return true;
        }
    }
   

    /////////////////////////////////
    //领取活动奖励
    public class GameMsg_C2S_Activity_GetSevenDayReward : GameMsgBase
    {
        /// <summary>
        /// Stored as a byte, so only day indexes 0 to 255 can be sent.
        /// </summary>
        byte m_nDayIndex;

        public GameMsg_C2S_Activity_GetSevenDayReward(byte dayIndex)
            : base(GameMsgType.MSG_C2S_Activity_GetSevenDayReward)
        {
            m_nDayIndex = dayIndex;

        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nDayIndex);
            return true;
        }
    }

    public class GameMsg_S2C_Activity_GetSevenDayRewardRes : GameMsgBase
    {
        public uint ErrorCode;
        /// <summary>
        /// Read as one raw byte after the error code, the same width as BitRecord in the info
        /// reply.
        /// </summary>
        public byte BitRecord;
        public static GameMsg_S2C_Activity_GetSevenDayRewardRes CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetSevenDayRewardRes();
        }

        public GameMsg_S2C_Activity_GetSevenDayRewardRes() 
            : base(GameMsgType.MSG_S2C_Activity_GetSevenDayRewardRes)
        { }

        /// <summary>
        /// Two fields only, error code then byte record, with no activity id, unlike the info
        /// reply.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            ErrorCode = DataIn.GetUInt();
            BitRecord = DataIn.GetByte();
            return true;
        }
    }
    #endregion

    #region LEVELREWARD

    public class GameMsg_C2S_Activity_GetActivityLevelInfo : GameMsgBase
    {
        public GameMsg_C2S_Activity_GetActivityLevelInfo()
            : base(GameMsgType.MSG_C2S_Activity_GetActivityLevelInfo)
        {

        }
    }

    public class GameMsg_C2S_Activity_GetActivityLevelInfoRes : GameMsgBase
    {
        public uint ErrorCode;
        public ushort ActivityId;
        /// <summary>
        /// Entries are full ushorts, unlike the byte-sized entries of the accumulated login and
        /// power lists.
        /// </summary>
        public ushort[] ListRecord;

        public static GameMsg_C2S_Activity_GetActivityLevelInfoRes CreateMsg()
        {
            return new GameMsg_C2S_Activity_GetActivityLevelInfoRes();
        }

        public GameMsg_C2S_Activity_GetActivityLevelInfoRes() 
            : base(GameMsgType.MSG_S2C_Activity_GetActivityLevelInfoRes)
        { }

        public override bool doDecode(NetReadBuffer buffer)
        {
            ErrorCode = buffer.GetUInt();
            ActivityId = buffer.GetUShort();
            // The ushort count goes into an int; with a count of 2, two ushort entries follow.
            int length = buffer.GetUShort();
            // A fresh array per decode; a count of 0 gives an empty array.
            ListRecord = new ushort[length];

            for (int i = 0; i < length; i++)
                ListRecord[i] = buffer.GetUShort();

            return true;
        }
    }

    ////////////////////////////
    public class GameMsg_C2S_Activity_GetActivityLevelReward : GameMsgBase
    {
        /// <summary>
        /// Written with PutUShort, the same width as Level in the level reward reply.
        /// </summary>
        ushort m_level;
        public GameMsg_C2S_Activity_GetActivityLevelReward(ushort level)
            : base(GameMsgType.MSG_C2S_Activity_GetActivityLevelReward)
        {
            m_level = level;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_level);
            return true;
        }
    }


    public class GameMsg_C2S_Activity_GetActivityLevelRewardRes : GameMsgBase
    {
        public uint ErrorCode;
        public ushort Level;

        public static GameMsg_C2S_Activity_GetActivityLevelRewardRes CreateMsg()
        {
            return new GameMsg_C2S_Activity_GetActivityLevelRewardRes();
        }

        public GameMsg_C2S_Activity_GetActivityLevelRewardRes()
            : base(GameMsgType.MSG_C2S_Activity_GetActivityLevelRewardRes)
        { }

        /// <summary>
        /// Error code, then the ushort level; there is no activity id.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            ErrorCode = DataIn.GetUInt();
            Level = DataIn.GetUShort();
            return true;
        }
    }
    #endregion

    #region POWERREWARD
    /// <summary>
    /// 体力礼包
    /// </summary>
    

    public class GameMsg_C2S_Activity_GetActivityPowerInfo : GameMsgBase
    {
        public GameMsg_C2S_Activity_GetActivityPowerInfo() : base(GameMsgType.MSG_C2S_Activity_GetActivityPowerInfo)
        {
        }
    }

    public class GameMsg_S2C_Activity_GetActivityPowerInfoRes : GameMsgBase
    {
        public uint ErrorCode;
        public ushort ActivityId;
        /// <summary>
        /// Held as int, but each entry is read as one byte.
        /// </summary>
        public int[] ListRecord;

        public static GameMsg_S2C_Activity_GetActivityPowerInfoRes CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetActivityPowerInfoRes();
        }

        public GameMsg_S2C_Activity_GetActivityPowerInfoRes()
            : base(GameMsgType.MSG_S2C_Activity_GetActivityPowerInfoRes)
        {
        }

        public override bool doDecode(NetReadBuffer buffer)
        {
            // Same header as the other info replies: error code, then activity id.
            ErrorCode = buffer.GetUInt();
            ActivityId = buffer.GetUShort();
            // Same layout as the accumulated login list: a ushort count, then one byte per entry
            // widened to int.
            int length = buffer.GetUShort();
            ListRecord = new int[length];
            for (int i = 0; i < length; i++)
            {
                ListRecord[i] = buffer.GetByte();
            }
            return true;
        }
    }

    ////////////////////////领取体力/////////////////////////
    public class GameMsg_C2S_Activity_GetActivityPowerReward : GameMsgBase
    {
        /// <summary>
        /// A byte, read back as ID in the power reward reply.
        /// </summary>
        byte m_id;
        public GameMsg_C2S_Activity_GetActivityPowerReward(byte id)
            : base(GameMsgType.MSG_C2S_Activity_GetActivityPowerReward)
        {
            m_id = id;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_id);
            return true;
        }
    }

    public class GameMsg_S2C_Activity_GetActivityPowerRewardRes : GameMsgBase
    {
        public uint ErrorCode;
        public byte ID;
        public static GameMsg_S2C_Activity_GetActivityPowerRewardRes CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetActivityPowerRewardRes();
        }

        public GameMsg_S2C_Activity_GetActivityPowerRewardRes() 
            : base(GameMsgType.MSG_S2C_Activity_GetActivityPowerRewardRes)
        { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Error code, then a byte id of the same width as the request's m_id.
            ErrorCode = DataIn.GetUInt();
            ID = DataIn.GetByte();
            return true;
        }
    }
    #endregion

    #region LIMITTIMESEXCHANGE
    public class GameMsg_C2S_Activity_GetActivityExchangeInfo : GameMsgBase
    {
        public GameMsg_C2S_Activity_GetActivityExchangeInfo() 
            : base(GameMsgType.MSG_C2S_Activity_GetActivityExchangeInfo)
        { }
    }

    public class GameMsg_S2C_Activity_GetActivityExchangeInfoRes : GameMsgBase
    {
        public uint ErrorCode;
        public ushort ActivityId;
        /// <summary>
        /// Maps a ushort id to a value carried in one byte; rebuilt empty on every decode.
        /// </summary>
        public Dictionary<ushort, int> MapRecord;

        public static GameMsg_S2C_Activity_GetActivityExchangeInfoRes CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetActivityExchangeInfoRes();
        }

        public GameMsg_S2C_Activity_GetActivityExchangeInfoRes() 
            : base(GameMsgType.MSG_S2C_Activity_GetActivityExchangeInfoRes)
        { }

        public override bool doDecode(NetReadBuffer buffer)
        {
            // The header is the error code and activity id, then a ushort pair count.
            ErrorCode = buffer.GetUInt();
            ActivityId = buffer.GetUShort();
            int length = buffer.GetUShort();
            MapRecord = new Dictionary<ushort, int>();
            for (int i = 0; i < length; i++)
            {
                ushort id = buffer.GetUShort();
                // Each pair is a ushort id followed by one byte value, read in that order.
                int time = buffer.GetByte();
                // Dictionary.Add throws ArgumentException if an id repeats within one message,
                // which ends the decode before the remaining pairs are read.
                MapRecord.Add(id, time);
            }

            return true;
        }
    }

    public class GameMsg_MSG_C2S_Activity_GetActivityExchangeReward : GameMsgBase
    {
        /// <summary>
        /// Written with PutUShort, matching the ushort ID in the exchange reward reply.
        /// </summary>
        ushort m_id;
        public GameMsg_MSG_C2S_Activity_GetActivityExchangeReward(ushort id)
            : base(GameMsgType.MSG_C2S_Activity_GetActivityExchangeReward)
        { 
            m_id = id;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_id);
            return true;
        }
    }

    public class GameMsg_S2C_Activity_GetActivityExchangeRewardRes : GameMsgBase
    {
        public uint ErrorCode;
        public ushort ID;
        public static GameMsg_S2C_Activity_GetActivityExchangeRewardRes CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetActivityExchangeRewardRes();
        }

        public GameMsg_S2C_Activity_GetActivityExchangeRewardRes()
            :base(GameMsgType.MSG_S2C_Activity_GetActivityExchangeRewardRes)
        { }

        /// <summary>
        /// Error code, then the ushort id, the same width as the request's m_id.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            ErrorCode = DataIn.GetUInt();
            ID = DataIn.GetUShort();
            return true;
        }
    }
    #endregion

    #region CONSUMEREWARD

    public class GameMsg_C2S_Activity_GetActivityConsumeInfo : GameMsgBase
    {
        public GameMsg_C2S_Activity_GetActivityConsumeInfo() 
            : base(GameMsgType.MSG_C2S_Activity_GetActivityConsumeInfo)
        { }
    }

    public class GameMsg_S2C_Activity_GetActivityConsumeInfoRes : GameMsgBase
    {
        public uint ErrorCode;
        public ushort ActivityId;
        public uint Consume;
        /// <summary>
        /// Entries are full uints, the widest list elements in these replies.
        /// </summary>
        public uint[] ListRecord;

        public static GameMsg_S2C_Activity_GetActivityConsumeInfoRes CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetActivityConsumeInfoRes();
        }

        public GameMsg_S2C_Activity_GetActivityConsumeInfoRes()
            : base(GameMsgType.MSG_S2C_Activity_GetActivityConsumeInfoRes)
        { }


        public override bool doDecode(NetReadBuffer buffer)
        {
            // Wire order: error code, activity id, consume total, ushort count, then uint entries;
            // for example, a count of 2 reads two more uints.
            ErrorCode = buffer.GetUInt();
            ActivityId = buffer.GetUShort();
            // Consume is read between the activity id and the list count; moving it would shift
            // the count and every entry.
            Consume = buffer.GetUInt();
            int length = buffer.GetUShort();
            ListRecord = new uint[length];
            for (int i = 0; i < length; i++)
            {
                ListRecord[i] = buffer.GetUInt();
            }
            return true;
        }
    }

    public class GameMsg_C2S_Activity_GetActivityConsumeReward : GameMsgBase
    {
        /// <summary>
        /// The uint is written as the whole body and read back as Number in the reply.
        /// </summary>
        uint m_number;
        public GameMsg_C2S_Activity_GetActivityConsumeReward(uint number)
            :base(GameMsgType.MSG_C2S_Activity_GetActivityConsumeReward)
        {
            m_number = number;
        }

        public override bool doEncode(NetWriteBuffer DataOut)
        {
            DataOut.PutUInt(m_number);
            return true;
        }
    }

    public class GameMsg_S2C_Activity_GetActivityConsumeRewardRes : GameMsgBase
    {
        public uint ErrorCode;
        public uint Number;
        public static GameMsg_S2C_Activity_GetActivityConsumeRewardRes CreateMsg()
        {
            return new GameMsg_S2C_Activity_GetActivityConsumeRewardRes();
        }

        public GameMsg_S2C_Activity_GetActivityConsumeRewardRes() 
            : base(GameMsgType.MSG_S2C_Activity_GetActivityConsumeRewardRes)
        { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // Error code, then the uint number, the same width as the request's m_number.
            ErrorCode = DataIn.GetUInt();
            Number = DataIn.GetUInt();
            return true;
        }
    }
    #endregion

    /// <summary>
    /// facebook 功能
    /// </summary>
    public class GameMsg_S2C_Facebook_SynInfo : GameMsgBase
    {
        /// <summary>
        /// Set from a single bool read by doDecode.
        /// </summary>
        public bool m_bShare;
        /// <summary>
        /// The factory is spelled CreatMsg, not CreateMsg, so any registration code must use this
        /// name.
        /// </summary>
        public static GameMsg_S2C_Facebook_SynInfo CreatMsg()
        {
            return new GameMsg_S2C_Facebook_SynInfo();
        }

        public GameMsg_S2C_Facebook_SynInfo() : base(GameMsgType.MSG_S2C_Facebook_SyncInfo)
        { }

        public override bool doDecode(NetReadBuffer DataIn)
        {
            // GetBool consumes the whole body; no error code precedes it, unlike most replies
            // here.
            m_bShare = DataIn.GetBool();
            return true;
        }
    }
}
