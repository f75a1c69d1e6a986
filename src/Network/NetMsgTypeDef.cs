namespace UnityGMClient.Network
{
	/// <summary>
	/// Message type categories. Each one occupies the high byte and has a zero low byte, which
	/// leaves 256 codes per category. ANDing a type with MSG_SYSTEM_MASK gives its category, for
	/// example 0x1305 &amp; 0xFF00 = 0x1300, which is MSG_TYPE_MALL. The values are neither
	/// contiguous nor listed in order (MSG_TYPE_DANCEGROUP, 0x1B00, sits near the end), so a new
	/// category must be checked against every existing value, not only the last one.
	/// </summary>
	public class NetMsgTypeDef
	{
		/// <summary>
		/// 系统相关
		/// </summary>
		public const ushort MSG_TYPE_SYSTEM 	= 		0x0000;

		/// <summary>
		/// 帐号相关（登入建立和帐号）
		/// </summary>
		public const ushort MSG_TYPE_ACCOUNT 	= 		0x0100;

		/// <summary>
		/// 聊天相关
		/// </summary>
		public const ushort MSG_TYPE_CHAT 		= 		0x0300;

        /// <summary>
        /// 服务器相关
        /// </summary>
        public const ushort MSG_TYPE_SERVER 	= 		0x0400;
	
		/// <summary>
		/// 角色相关消息类型
		/// </summary>
		public const ushort MSG_TYPE_PLAYER		= 		0x0500;

        /// <summary>
        /// 任务相关
        /// </summary>
        public const ushort MSG_TYPE_QUEST = 0x0600;

        /// <summary>
        /// 道具终端消息
        /// </summary>
        public const ushort MSG_TYPE_ITEM = 0x0700;

		/// <summary>
		/// 好友相关消息
		/// </summary>
		public const ushort MSG_TYPE_FRIEND 	= 		0x0900;

        /// <summary>
        /// 邮件相关
        /// </summary>
        public const ushort MSG_TYPE_MAIL		= 		0x1200;

        /// <summary>
        /// 商场相关消息类型
        /// </summary>
        public const ushort MSG_TYPE_MALL 		= 		0x1300;
		
		/// <summary>
		/// 包房相关消息
		/// </summary>
		public const ushort MSG_TYPE_ROOM		= 		0x1400;

		/// <summary>
		/// 情侣系统消息
		/// </summary>
		public const ushort MSG_TYPE_MARRIAGE 	= 		0x1500;

        /// <summary>
        /// 排行榜消息
        /// </summary>
        public const ushort MSG_TYPE_RANKING = 0x1600;

        /// <summary>
        /// VIP消息
        /// </summary>
        public const ushort MSG_TYPE_VIP = 0x1800;

        /// <summary>
        /// 签到消息
        /// </summary>
        public const ushort MSG_TYPE_CHECKIN = 0x1900;

        /// <summary>
        /// 活动消息
        /// </summary>
        public const ushort MSG_TYPE_ACTIVITY = 0x1A00;

        /// <summary>
        /// 演出
        /// </summary>
        public const ushort MSG_TYPE_PERFORM = 0x1C00;

        /// <summary>
        /// 精灵消息
        /// </summary>
        public const ushort MSG_TYPE_SPRITE = 0x2400;

        /// <summary>
        /// 偶像消息
        /// </summary>
        public const ushort MSG_TYPE_IDOL = 0x2500;

        /// <summary>
        /// 广播消息
        /// </summary>
        public const ushort MSG_TYPE_NEWROOMBROADCAST = 0x2B00;

        /// <summary>
        /// 星座消息
        /// </summary>
        public const ushort MSG_TYPE_STARSIGN = 0x2D00;

        /// <summary>
        /// 舞会消息
        /// </summary>
        public const ushort MSG_TYPE_DANCEPARTY = 0x2E00;

        /// <summary>
        /// 舞社消息
        /// </summary>
        public const ushort MSG_TYPE_DANCEGROUP = 0x1B00;

		/// <summary>
		/// 成就
		/// </summary>
		public const ushort MSG_TYPE_ACHIEVEMENT = 0x2F00;

        /// <summary>
        /// 消息类型系统掩码
        /// </summary>
        public const ushort MSG_SYSTEM_MASK = 0xFF00;
	}
}
