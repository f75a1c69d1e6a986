/*
 * Messages for titles: a request that sends one ushort title id, its reply with a uint code and a
 * ushort id, and a pushed update that lists removed title ids and full TitleData records.
 * TitleData decodes itself from the shared buffer and can be copied from another instance, either
 * at construction or later through Update, which ignores null.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
/// <summary>
///   Description : 装备头衔的请求消息
///   MSG_C2S_EquipTitle=12070,
/// </summary>
public class GameMsg_C2S_EquipTitle : GameMsgBase
{
	public ushort m_nTitleID;
	public GameMsg_C2S_EquipTitle(ushort titleId) : base(GameMsgType.MSG_C2S_EquipTitle) 
    {
        m_nTitleID = titleId;
    }

    public override bool doEncode(NetWriteBuffer DataOut)
    {
        DataOut.PutUShort(m_nTitleID);
        return true;
    }
}

/// <summary>
///   Description : 装备头衔的请求消息回复
///   MSG_S2C_EquipTitleRes=12071,
/// </summary>
public class GameMsg_S2C_EquipTitleRes : GameMsgBase
{
	public uint m_nMsgCode;
	public ushort m_nTitleID;

	public static GameMsg_S2C_EquipTitleRes CreateMsg()
	{
		return new GameMsg_S2C_EquipTitleRes();
	}
	public GameMsg_S2C_EquipTitleRes() : base(GameMsgType.MSG_S2C_EquipTitleRes)
	{}

	public override bool doDecode(NetReadBuffer DataIn)
	{

		m_nMsgCode = DataIn.GetUInt();
		m_nTitleID = DataIn.GetUShort();
		return true;
	}
}

/// <summary>
///   Description : 玩家获得，使用或过期了增益头衔，服务器需要主动推送给玩家
///	MSG_S2C_UpdateTitleRes=12072,
/// </summary>
public class GameMsg_S2C_UpdateTitleRes : GameMsgBase
{
	/// <summary>
	/// Holds ids only; no TitleData is decoded for deleted entries.
	/// </summary>
	public List<ushort> m_listDelete = new List<ushort>();
	public List<TitleData> m_listUpdate = new List<TitleData>();

    public GameMsg_S2C_UpdateTitleRes() : base(GameMsgType.MSG_S2C_UpdateTitleRes) { }
    public static GameMsg_S2C_UpdateTitleRes CreateMsg()
	{
		return new GameMsg_S2C_UpdateTitleRes();
	}
    public override bool doDecode(NetReadBuffer DataIn)
    {
        // Two count-prefixed sections are read in fixed order, deletions first and then updates;
        // for example, counts of 1 and 2 read one ushort, then two TitleData records.
        for (int i = 0, iCount = DataIn.GetUShort(); i < iCount; ++i)
        {
            m_listDelete.Add(DataIn.GetUShort());
        }
        for (int i = 0, iCount = DataIn.GetUShort(); i < iCount; ++i)
        {
            TitleData newInfo = new TitleData();
            newInfo.doDecode(DataIn);
            m_listUpdate.Add(newInfo);
        }
        return true;
    }
}

public class TitleData
{
	public ushort m_nTitleID;
	public uint m_nGetTime;
	public uint m_nExpireTime;
	public bool m_bEquiped;

    public void doDecode(NetReadBuffer DataIn)
    {
        // Wire order: id, get time, expire time, then the equipped flag.
        m_nTitleID = DataIn.GetUShort();
        m_nGetTime = DataIn.GetUInt();
        m_nExpireTime = DataIn.GetUInt();
        m_bEquiped = DataIn.GetBool();
    }
	public TitleData(){}
    public TitleData(TitleData data)
    {
        // A null argument leaves the defaults: zero id and times, and not equipped.
        if (null != data) Update(data);
    }
	public void Update(TitleData data)
	{
        if(null != data)
        {
            m_nTitleID = data.m_nTitleID;
            m_nGetTime = data.m_nGetTime;
            m_nExpireTime = data.m_nExpireTime;
            m_bEquiped = data.m_bEquiped;
        } 
    } 
}
}
