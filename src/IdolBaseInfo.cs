/*
 * Holds an idol's level, fan count and five stat values, decoded from a network buffer and
 * copyable.
 */
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class IdolBaseInfo
    {
        public ushort idolLevel;
        public uint fans;
        public uint feel;
        public uint beat;
        public uint technique;
        public uint shape;
        public uint charm;

        /// <summary>
        /// Reads one ushort then six uints in this fixed order, so reordering shifts every later
        /// field; always returns true.
        /// </summary>
        public virtual bool doDecode(NetReadBuffer DataIn)
        {
            idolLevel = DataIn.GetUShort();
            fans = DataIn.GetUInt();
            feel = DataIn.GetUInt();
            beat = DataIn.GetUInt();
            technique = DataIn.GetUInt();
            shape = DataIn.GetUInt();
            charm = DataIn.GetUInt();

            return true;
        }

        public IdolBaseInfo Clone()
        {
            // This class's fields are all value types, so the shallow copy shares none of them.
            return (IdolBaseInfo)MemberwiseClone();
        }
    }
}
