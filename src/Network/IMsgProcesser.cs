namespace UnityGMClient.Network
{
    /// <summary>
    /// Implemented by handlers that build incoming game messages and dispatch them by type; check
    /// ContainsMsgProcesser before DispatchMsg.
    /// </summary>
    internal interface IMsgProcesser
    {
        /// <summary>
        /// 注册协议构造方法
        /// </summary>
        void RegMsgConstruct();
        /// <summary>
        /// 根据协议类型检查当前是否有协议处理方法
        /// </summary>
        bool ContainsMsgProcesser(GameMsgType msgType);
        /// <summary>
        /// 分发协议
        /// </summary>
        void DispatchMsg(GameMsgBase msg);
    }
}
