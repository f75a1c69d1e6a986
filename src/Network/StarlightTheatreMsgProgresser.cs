/*
 * Routes decoded performance responses to caller-assigned handlers. RegMsgConstruct adds five
 * response factories to the msgMap of the CGameClient singleton. ContainsMsgProcesser claims a
 * message when its masked type equals the performance group. DispatchMsg compares the exact type,
 * casts the message and calls the matching handler if one is set, and otherwise logs a warning for
 * types that no branch names.
 */
using System;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class StarlightTheatreMsgProgresser : IMsgProcesser
    {
        /// <summary>
        /// These are public Action fields rather than events, so other code can add handlers with
        /// +=, replace them, or call them directly. A field left null drops its response silently.
        /// </summary>
        public System.Action<GameMsg_S2C_Perform_GetAlbumInfoRes> GetAlbumInfoResHandler;
        public System.Action<GameMsg_S2C_Perform_GetMusicInfoRes> GetMusicInfoResHandler;
        public System.Action<GameMsg_S2C_Perform_GetAlbumRewardRes> GetAlbumRewardResHandler;
        public System.Action<GameMsg_S2C_Perform_GetAssistedRes> GetAssistedResHandler;
        public System.Action<GameMsg_S2C_Perform_StartMusicRes> StartMusicResHandler;

        public void RegMsgConstruct()
        {
            // Each response type is bound to a factory that builds an empty message of the
            // matching class for decoding.
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Perform_GetAlbumInfoRes, GameMsg_S2C_Perform_GetAlbumInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Perform_GetMusicInfoRes, GameMsg_S2C_Perform_GetMusicInfoRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Perform_GetAlbumRewardRes, GameMsg_S2C_Perform_GetAlbumRewardRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Perform_GetAssistedRes, GameMsg_S2C_Perform_GetAssistedRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Perform_StartMusicRes, GameMsg_S2C_Perform_StartMusicRes.CreateMsg);
        }

        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            ushort MsgCore = (ushort)msgType;
            // The masked comparison claims every type in the performance group, including the
            // request types, although DispatchMsg handles only the five responses.
            if ((MsgCore & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_PERFORM)
            {
                return true;
            }

            return false;
        }

        public void DispatchMsg(GameMsgBase msg)
        {
            if (msg.Type == GameMsgType.MSG_S2C_Perform_GetAlbumInfoRes)
            {
                // The as cast returns null instead of throwing if the object is not of this class.
                // The handler then receives null.
                GameMsg_S2C_Perform_GetAlbumInfoRes msgCore = msg as GameMsg_S2C_Perform_GetAlbumInfoRes;

                if (null != GetAlbumInfoResHandler)
                {
                    GetAlbumInfoResHandler(msgCore);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Perform_GetMusicInfoRes)
            {
                GameMsg_S2C_Perform_GetMusicInfoRes msgCore = msg as GameMsg_S2C_Perform_GetMusicInfoRes;

                if (null != GetMusicInfoResHandler)
                {
                    GetMusicInfoResHandler(msgCore);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Perform_GetAlbumRewardRes)
            {
                GameMsg_S2C_Perform_GetAlbumRewardRes msgCore = msg as GameMsg_S2C_Perform_GetAlbumRewardRes;

                if (null != GetAlbumRewardResHandler)
                {
                    GetAlbumRewardResHandler(msgCore);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Perform_GetAssistedRes)
            {
                // Both the assisted-player list and the start-music reply carry arrays that are
                // never null after decode. An empty server list arrives as a zero-length array.
                GameMsg_S2C_Perform_GetAssistedRes msgCore = msg as GameMsg_S2C_Perform_GetAssistedRes;

                if (null != GetAssistedResHandler)
                {
                    GetAssistedResHandler(msgCore);
                }
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Perform_StartMusicRes)
            {
                GameMsg_S2C_Perform_StartMusicRes msgCore = msg as GameMsg_S2C_Perform_StartMusicRes;

                if (null != StartMusicResHandler)
                {
                    // The start-music reply is passed on without its result code being checked.
                    // The handler must inspect m_nMsgCode itself.
                    StartMusicResHandler(msgCore);
                }
            }
            else
                CSingleton<CTrace>.Singleton.warn("StarlightTheatreMsgProgresser ingore msg, msg type = {0}", msg.Type.ToString());
        }
    }
}
