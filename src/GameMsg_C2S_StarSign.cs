/*
 * Holds the star-sign data record and its request and response messages. StarSignRecord decodes
 * one 5-byte star entry and is reused by the sync push and by the sand-injection reply. The
 * request messages expose public fields that the caller sets before encoding. The responses read a
 * result code and, where present, reward lists built from RewardItemElem.doDecode.
 * StarSignMsgProcesser registers each response's CreateMsg and routes decoded messages to its
 * handlers.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;

namespace UnityGMClient
{
    /// record info of one star sign.
    public class StarSignRecord
    {
        /// <summary>
        /// Reads two 16-bit values and a boolean in that order, and always returns true. Callers
        /// ignore the result.
        /// </summary>
        public bool DoDecode(Network.Utility.NetReadBuffer DataIn)
        {
            nStarID = DataIn.GetUShort();
            nStarCount = DataIn.GetUShort();
            bFinished = DataIn.GetBool();
            return true;
        }

        public UInt16 nStarID = 0;
        public UInt16 nStarCount = 0;
        public bool bFinished = false;
    }

    /// MSG_S2C_StarSign_SyncInfo
    public class GameMsg_S2C_StarSign_SyncInfo : GameMsgBase
    {
        public byte m_nCurrStarSign = 0;
        /// <summary>
        /// A list in the order received, despite the field name. An entry's position is not tied to
        /// its star ID.
        /// </summary>
        public List<StarSignRecord> m_mapStarSignInfo = new List<StarSignRecord>();

        public GameMsg_S2C_StarSign_SyncInfo()
            : base(GameMsgType.MSG_S2C_StarSign_SyncInfo)
        {            
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nCurrStarSign = DataIn.GetByte();

            // The number of star entries that follow the current-sign byte.
            UInt16 iCount = DataIn.GetUShort();
            for (int idx = 0; idx < iCount; idx++ )
            { 
                // Each entry is preceded by an extra 16-bit value, which is read and discarded so
                // that the next read lands on the record itself.
                DataIn.GetUShort();

                StarSignRecord pRecord = new StarSignRecord();
                pRecord.DoDecode(DataIn);

                m_mapStarSignInfo.Add(pRecord);
            }

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_StarSign_SyncInfo();
        }
    }

    /// MSG_C2S_StarSign_Switch
    public class GameMsg_C2S_StarSign_Switch : GameMsgBase
    {
        public byte m_nStarSignID;

        public GameMsg_C2S_StarSign_Switch()
            : base(GameMsgType.MSG_C2S_StarSign_Switch)
        {

        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutByte(m_nStarSignID);
            return true;
        }
    }

    /// MSG_S2C_StarSign_SwitchRes
    public class GameMsg_S2C_StarSign_SwitchRes : GameMsgBase
    {
        public UInt32 m_nMsgCode;
        public GameMsg_S2C_StarSign_SwitchRes()
            : base(GameMsgType.MSG_S2C_StarSign_SwitchRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_StarSign_SwitchRes();
        }
    }

    /// MSG_C2S_StarSign_InjectSand
    public class GameMsg_C2S_StarSign_InjectSand : GameMsgBase
    {
        public UInt16 m_nStarID;
        public UInt16 m_nSandCount;

        public GameMsg_C2S_StarSign_InjectSand()
            : base(GameMsgType.MSG_C2S_StarSign_InjectSand)
        {
            
        }
        
        /// <summary>
        /// The body is 4 bytes: the star ID, then the sand count, each a 16-bit unsigned value.
        /// </summary>
        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            DataOut.PutUShort(m_nStarID);
            DataOut.PutUShort(m_nSandCount);
            return true;
        }
    }

    /// MSG_S2C_StarSign_InjectSandRes
    public class GameMsg_S2C_StarSign_InjectSandRes : GameMsgBase
    {
        public UInt32 m_nMsgCode;
        /// <summary>
        /// The record and the reward list stay null unless the result code is 0. Handlers must
        /// check m_nMsgCode before using them.
        /// </summary>
        public StarSignRecord m_record;
        public List<RewardItemElem> m_listRewards; 

        public GameMsg_S2C_StarSign_InjectSandRes()
            : base(GameMsgType.MSG_S2C_StarSign_InjectSandRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            m_nMsgCode = DataIn.GetUInt();
            // On a non-zero code nothing after the code is read, so a failure reply is only 4
            // bytes long.
            if (0 == m_nMsgCode)
            {
                m_record = new StarSignRecord();
                m_record.DoDecode(DataIn);
                
                m_listRewards = new List<RewardItemElem>();
                // With a count of 0, m_listRewards is an empty list rather than null.
                UInt16 nItemCount = DataIn.GetUShort();
                for ( int idx = 0; idx < nItemCount; idx ++ )
                {
                    RewardItemElem item = new RewardItemElem();
                    item.doDecode(DataIn);
                    m_listRewards.Add(item);
                }                
            }
            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_StarSign_InjectSandRes();
        }
    }

    /// MSG_C2S_StarSign_OpenChart
    public class GameMsg_C2S_StarSign_OpenChart : GameMsgBase
    {
        public byte m_nTimes;

        public GameMsg_C2S_StarSign_OpenChart()
            : base(GameMsgType.MSG_C2S_StarSign_OpenChart)
        {
            
        }

        public override bool doEncode(Network.Utility.NetWriteBuffer DataOut)
        {
            // A single byte, so values range from 0 to 255.
            DataOut.PutByte(m_nTimes);
            return true;
        }
    }

    /// MSG_S2C_StarSign_OpenChartRes
    public class GameMsg_S2C_StarSign_OpenChartRes : GameMsgBase
    {
        public UInt32 m_nMsgCode;
        public List<RewardItemElem> m_listRewards;

        public GameMsg_S2C_StarSign_OpenChartRes()
            : base(GameMsgType.MSG_S2C_StarSign_OpenChartRes)
        {
        }

        public override bool doDecode(Network.Utility.NetReadBuffer DataIn)
        {
            // Unlike the sand reply, the reward list is decoded whatever the code is.
            // m_listRewards is non-null after every decode.
            m_nMsgCode = DataIn.GetUInt();
            
            m_listRewards = new List<RewardItemElem>();
            UInt16 nItemCount = DataIn.GetUShort();
            for (int idx = 0; idx < nItemCount; idx++)
            {
                RewardItemElem item = new RewardItemElem();
                item.doDecode(DataIn);
                m_listRewards.Add(item);
            }                

            return true;
        }

        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_StarSign_OpenChartRes();
        }
    }
}
