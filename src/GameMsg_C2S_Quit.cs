/*
 * Asks to leave the current idol team with an empty request, and decodes the reply, which is only
 * a uint result code.
 */
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

namespace UnityGMClient
{
	/// <summary>
	/// GameMsg_C2S_Idol_Quit
	/// 战队退出战队
	/// </summary>
	public class GameMsg_C2S_Idol_Quit : GameMsgBase
	{
		public GameMsg_C2S_Idol_Quit() : base(GameMsgType.MSG_C2S_Idol_Quit)
		{
		}
	}

	/// <summary>
	/// GameMsg_S2C_Idol_QuitRes
	/// 战队退出战队返回
	/// </summary>
	public class GameMsg_S2C_Idol_QuitRes : GameMsgBase
	{
		public uint code;
		public GameMsg_S2C_Idol_QuitRes() : base(GameMsgType.MSG_S2C_Idol_QuitRes)
		{
		}

		public static GameMsg_S2C_Idol_QuitRes CreateMsg()
		{
			return new GameMsg_S2C_Idol_QuitRes();
		}

		public override bool doDecode(NetReadBuffer DataIn)
		{
			// The code is the whole reply body, and nothing else is read.
			code = DataIn.GetUInt();
			return true;
		}
	}
}
