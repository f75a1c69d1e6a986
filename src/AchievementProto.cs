/*
 * Holds two record types that list and update messages fill field by field from a NetReadBuffer,
 * and that stored copies can later overwrite in place through Update, which ignores null. doDecode
 * reads fields in a fixed wire order, so reordering its lines shifts every later read from the
 * same buffer.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
public class AchievementInfo
{
    public uint m_nAchieveId;
    public uint m_nProcess;
    public EAchievementState m_nState;
    public uint m_nCompleteTime;

    public void doDecode(NetReadBuffer DataIn)
    {
        m_nAchieveId = DataIn.GetUInt();
        m_nProcess = DataIn.GetUInt();
        // The state byte is cast straight to the enum, so a value with no named member is still
        // stored as is.
        m_nState = (EAchievementState)DataIn.GetByte();
        m_nCompleteTime = DataIn.GetUInt();
    }
    public void Update(AchievementInfo info)
    {
        if (null == info) return;
        m_nAchieveId = info.m_nAchieveId;
        m_nProcess = info.m_nProcess;
        m_nState = info.m_nState;
        m_nCompleteTime = info.m_nCompleteTime;
    }
}
/// <summary>
///   Description : 成就历史统计数据
/// </summary>
public class AchieveStatistics
{
    public EAchievementType m_nEvent;
    public uint m_nCount;

    public void doDecode(NetReadBuffer DataIn)
    {
        m_nEvent = (EAchievementType)DataIn.GetByte();
        m_nCount = DataIn.GetUInt();
    }
    public void Update(AchieveStatistics data)
    {
        if (null == data) return;
        m_nEvent = data.m_nEvent;
        m_nCount = data.m_nCount;
    }
}
}
