/*
 * Defines a request that sends a new home city name as one string. Also defines the reply, which
 * decodes a result byte followed by a text field. The reply reads its text with GetPerfixString,
 * while the request writes with PutString.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    /// <summary>
    /// 改变玩家家乡
    /// </summary>

    public class GameMsg_C2S_ChangeRoleCity : GameMsgBase
    {
        public string   m_strChangeCity; 

        public GameMsg_C2S_ChangeRoleCity()
            : base(GameMsgType.MSG_C2S_ChangeRoelCity)
        {
            m_strChangeCity = ""; 
        }

        /// <summary>
        /// The body is only the city string, which defaults to empty when unset.
        /// </summary>
        public override bool doEncode( NetWriteBuffer DataOut ) 
        {
            DataOut.PutString(m_strChangeCity); 
            return true;
        }

    }

    /// <summary>
    /// 返回消息
    /// </summary>

    public class GameMsg_S2C_ChangeRoleCityRes : GameMsgBase
    {
        public byte                  m_nRes; 
        public string                m_str; 

        public GameMsg_S2C_ChangeRoleCityRes()
            : base(GameMsgType.MSG_S2C_ChangeRoleCityRes)
        {            
            m_nRes = 0; 
            m_str = ""; 
        }

        static public GameMsgBase CreateMsg() { return new GameMsg_S2C_ChangeRoleCityRes(); }
        public override bool doDecode(NetReadBuffer DataIn)
        {
            m_nRes = DataIn.GetByte(); 
            // The text comes after the result byte, so the two reads must stay in this order.
            m_str = DataIn.GetPerfixString(); 
            return true;
        }
    }
}
