/*
 * Links the item messages to the rest of the client. RegMsgConstruct registers a CreateMsg factory
 * in the CGameClient singleton's msgMap for each of the twelve server-to-client item types.
 * ContainsMsgProcesser claims types whose masked category is MSG_TYPE_ITEM, and DispatchMsg passes
 * each message to the public handler for its type. A handler left null makes DispatchMsg drop that
 * message without any log.
 */
using System;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class ItemMsgProgresser: IMsgProcesser
    {
        /// <summary>
        /// Every handler takes the message as object, so a subscriber must cast it to the concrete
        /// class, such as GameMsg_S2C_Item_Sync, to read its fields.
        /// </summary>
        public Action<object> onPushMsgItemSyncHandle;
        public Action<object> onItemUseResHandle;
        public Action<object> onPushMsgItemOpenGiftResHandle;
        public Action<object> onPushMsgItemUpdateHandle;
        public Action<object> onPushMsgItemSyncClothGroupHandle;
        public Action<object> onItemSelectClothGroupResHandle;
        public Action<object> onPushMsgItemClothGroupUpdateHandle;
        public Action<object> onItemRenameClothGroupResHandle;
        public Action<object> onItemSynthesizeResHandle;
        public Action<object> onItemDecomposeResHandle;
		
		public Action<object> onPushMsgItemSyncHandbookHandle;
        public Action<object> onItemGetHandbookRewardResHandle;

        /// <summary>
        /// Only server-to-client types get factories here; the client-to-server item classes only
        /// override doEncode and are built by whoever sends them.
        /// </summary>
        public void RegMsgConstruct()
        {
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_Sync, GameMsg_S2C_Item_Sync.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_UseRes, GameMsg_S2C_Item_UseRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_OpenGiftRes, GameMsg_S2C_Item_OpenGiftRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_Update, GameMsg_S2C_Item_Update.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_SyncClothGroup, GameMsg_S2C_Item_SyncClothGroup.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_SelectClothGroupRes, GameMsg_S2C_Item_SelectClothGroupRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_UpdateClothGroupRes, GameMsg_S2C_Item_UpdateClothGroupRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_RenameClothGroupRes, GameMsg_S2C_Item_RenameClothGroupRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_SynthesizeRes, GameMsg_S2C_Item_SynthesizeRes.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_DecomposeRes, GameMsg_S2C_Item_DecomposeRes.CreateMsg);
            
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_SyncHandbook, GameMsg_S2C_Item_SyncHandbook.CreateMsg);
            CSingleton<CGameClient>.Singleton.msgMap.AddMsgConstructer(GameMsgType.MSG_S2C_Item_GethandbookRewardRes, GameMsg_S2C_Item_GethandbookRewardRes.CreateMsg);
        }
        /// <summary>
        /// The type is cast to ushort and ANDed with MSG_SYSTEM_MASK, so only the bits kept by the
        /// mask decide the category; other bits can differ freely between item types.
        /// </summary>
        public bool ContainsMsgProcesser(GameMsgType msgType)
        {
            ushort nMainType = (ushort)msgType;
            if ((nMainType & NetMsgTypeDef.MSG_SYSTEM_MASK) == NetMsgTypeDef.MSG_TYPE_ITEM) return true;
            else return false;
        }
        /// <summary>
        /// Each branch compares msg.Type with one item type and hands on the uncast message. A
        /// matching type with a null handler is dropped silently, while a type with no branch logs
        /// a warning through CTrace.
        /// </summary>
        public void DispatchMsg(GameMsgBase msg)
        {
            if (msg.Type == GameMsgType.MSG_S2C_Item_Sync)
            {
                if (onPushMsgItemSyncHandle != null)
                    onPushMsgItemSyncHandle(msg);
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Item_UseRes)
            {
                if (onItemUseResHandle != null)
                     onItemUseResHandle(msg);
            }
            else if(msg.Type == GameMsgType.MSG_S2C_Item_OpenGiftRes)
            {
                if (onPushMsgItemOpenGiftResHandle != null)
                    onPushMsgItemOpenGiftResHandle(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Item_Update)
            {
                if (onPushMsgItemUpdateHandle != null)
                    onPushMsgItemUpdateHandle(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Item_SyncClothGroup)
            {
                if (onPushMsgItemSyncClothGroupHandle != null)
                    onPushMsgItemSyncClothGroupHandle(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Item_SelectClothGroupRes)
            {
                if (onItemSelectClothGroupResHandle != null)
                    onItemSelectClothGroupResHandle(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Item_UpdateClothGroupRes)
            {
                // The update-cloth-group reply is routed to onPushMsgItemClothGroupUpdateHandle; a
                // subscriber must attach there to receive it.
                if (onPushMsgItemClothGroupUpdateHandle != null)
                    onPushMsgItemClothGroupUpdateHandle(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Item_RenameClothGroupRes)
            {
                if (onItemRenameClothGroupResHandle != null)
                    onItemRenameClothGroupResHandle(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Item_SynthesizeRes)
            {
                if (onItemSynthesizeResHandle != null)
                    onItemSynthesizeResHandle(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Item_DecomposeRes)
            {
                if (onItemDecomposeResHandle != null)
                    onItemDecomposeResHandle(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Item_SyncHandbook )
            {
                if (onPushMsgItemSyncHandbookHandle != null)
                    onPushMsgItemSyncHandbookHandle(msg);
            }
            else if (msg.Type == GameMsgType.MSG_S2C_Item_GethandbookRewardRes )
            {
                if (onItemGetHandbookRewardResHandle != null)
                    onItemGetHandbookRewardResHandle(msg);
            }
			else CSingleton<CTrace>.Singleton.warn( "ItemMsgProgresser ingore msg, msg type = {0}" , msg.Type.ToString() );
        }
    }
}
