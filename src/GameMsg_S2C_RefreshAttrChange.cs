/*
 * Decodes a partial update of a role's attributes. The payload starts with a uint mask, which
 * ConvertUintToBit turns into a per-bit list. doDecode then walks EM_ENTITYL_ATTR from its first
 * value up to EM_ENTITYL_ATTR_NUMBER and reads a value only for attributes whose bit is set.
 * Fields whose bit is clear are left untouched, so handlers must check bitArray to know which
 * fields were sent.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
    public class GameMsg_S2C_RefreshAttrChange : GameMsgBase
    {
        public uint roleID;
        public string roleName;
        public byte sex;
        public ushort level;
        public byte vipLevel;
        public uint exp;
        public uint vipExp;
        public uint gold;
        public uint pt;
        public uint gem;
        public uint totalGem;
        public uint aPt;
        public uint aPtRemainTime;
        public uint location;
        public uint age;
        public uint constellation;
        public uint bulimGatherPoints;
        public uint popularity;   //人气值
        public uint wealth;       //财富值
        /// <summary>
        /// After doDecode this holds the mask as one 0 or 1 per bit, indexed by bit number, and it
        /// is the only record of which fields were present.
        /// </summary>
        public List<byte> bitArray = new List<byte>();

        public GameMsg_S2C_RefreshAttrChange()
            : base(GameMsgType.MSG_S2C_RefreshAttrChange)
        {
        }

        /// <summary>
        /// Returns true whenever the buffer is non-null, whatever the mask contains.
        /// </summary>
        public override bool doDecode(NetReadBuffer DataIn)
        {
            if (DataIn != null)
            {
                // The mask is the first uint of the payload and comes before any attribute value.
                uint val = DataIn.GetUInt();
                bitArray = ConvertUintToBit(val);

                // Values are read in ascending enum order, so the server must write the present
                // attributes in that same order. For a mask with only bits 0 and 3 set, only the
                // attributes with enum values 0 and 3 are read, in that order.
                for (EM_ENTITYL_ATTR type = EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_ROLEID; type < EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_NUMBER; type++)
                {
                    // Indexing by the enum value relies on each attribute's value being equal to
                    // its bit position in the mask.
                    if (bitArray[(int)type] == 1)
                    {
                        switch (type)
                        {
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_ROLEID:
                                roleID = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_NAME:
                                roleName = DataIn.GetPerfixString();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_GENDER:
                                sex = DataIn.GetByte();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_LEVEL:
                                level = DataIn.GetUShort();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_VIP_LEVEL:
                                vipLevel = DataIn.GetByte();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_EXP:
                                exp = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_VIP_EXP:
                                vipExp = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_GOLD:
                                gold = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_PT:
                                pt = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_GEM:
                                gem = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_TOTALGEM:
                                totalGem = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_ACTIONPOINT:
                                aPt = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_APTREMAINTIME:
                                aPtRemainTime = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_LOCATION:
                                location = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_AGE:
                                age = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_CONSTELLATION:
                                constellation = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_DANCEPARTYPOINT:
                                bulimGatherPoints = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_POPULARITY:
                                popularity = DataIn.GetUInt();
                                break;
                            case EM_ENTITYL_ATTR.EM_ENTITYL_ATTR_WEALTH:
                                wealth = DataIn.GetUInt();
                                break;
                        }
                    }
                }

                return true;
            }

            // A null buffer reads nothing and returns false.
            return false;
        }

        /// <summary>
        /// Tests bit positions from 32 down to 0, then reverses the list, so index n ends up
        /// holding bit n of val for n from 0 to 31. For val 5, indices 0 and 2 are 1, and indices 1
        /// and 3 are 0.
        /// </summary>
        private System.Collections.Generic.List<byte> ConvertUintToBit(uint val)
        {
            System.Collections.Generic.List<byte> ret = new System.Collections.Generic.List<byte>();

            for (int i = 32; i >= 0; i--)
            {
                if (((1 << i) & val) == 0)
                    ret.Add(0);
                else
                    ret.Add(1);
            }
            ret.Reverse();
            return ret;
        }

        /// <summary>
        /// Returns an empty instance for doDecode to fill.
        /// </summary>
        public static GameMsgBase CreateMsg()
        {
            return new GameMsg_S2C_RefreshAttrChange();
        }

    }
}
