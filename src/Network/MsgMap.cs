/*
 * Splits a received buffer into length-prefixed frames and builds a message for each frame from
 * the constructor registered for its type. Each decoded message is queued on CGameClient for
 * dispatch. A frame starts with a ushort size counting the whole frame including that field, then
 * a ushort type. HandleMsg keeps calling deCodeMsg until no complete frame is left. Unknown or
 * badly decoded frames are skipped by jumping to their end.
 */
using System;
using System.Collections.Generic;
using UnityGMClient.Network.Utility;

namespace UnityGMClient.Network
{
    public class MsgMap
    {
        public delegate GameMsgBase MsgConstruct();

        /// <summary>
        /// Keyed by the raw ushort of GameMsgType, so a second registration for the same type
        /// replaces the first.
        /// </summary>
        Dictionary<ushort, MsgConstruct> MsgConsDic = new Dictionary<ushort, MsgConstruct>();
        public void AddMsgConstructer(GameMsgType msgType, MsgConstruct constructer)
        {
            ushort type = (ushort)msgType;
            MsgConsDic[type] = constructer;
        }
        public void HandleMsg(NetReadBuffer readBuffer)
        {
            while (true)
            {
                int pos = readBuffer.getPostion();
                bool ret = deCodeMsg(readBuffer);
                if (ret)
                {
                    //判断是否每条数据都被正常处理了
                    if (readBuffer.getPostion() == pos)
                    {
                        // A true result that left the position unchanged would loop forever, so
                        // reading stops here.
                        CSingleton<CTrace>.Singleton.error("DecodeMsg failed. doDecode() can't return true when buffer is not consumed");
                        return;
                    }
                    continue;
                }
                // False means no complete frame is available at the current position.
                break;
            }
        }
        bool deCodeMsg(NetReadBuffer readBuffer)
        {
            if (readBuffer.remaining() > 1)
            {
                //确认size和type
                int pos = readBuffer.getPostion();
                int size = readBuffer.GetUShort();
                // A frame must hold at least its size and type fields, so sizes below 4 are
                // rejected; that branch returns true without rewinding to pos.
                if (size >= 4 && size <= 65535)
                {
                    // The size field is already read, so the frame needs size - 2 more bytes; for
                    // example, size 10 at pos 0 needs 8 more, and decoding must end at position
                    // 10.
                    if (size - 2 <= readBuffer.remaining())
                    {
                        //type
                        ushort serType = readBuffer.GetUShort();

                        CSingleton<CTrace>.Singleton.debug("Receive Message. Message Type = {0},{1}, size : {2}", serType, ((GameMsgType)serType).ToString(), size);

                        //message
                        if (MsgConsDic.ContainsKey(serType))
                        {
                            GameMsgBase msg = MsgConsDic[serType]();
                            msg.SetSize(size);
                            if (msg.decodeMessage(readBuffer))
                            {
                                // Only a message whose decode consumed exactly size bytes is
                                // queued; otherwise it is dropped and the position is forced to
                                // the frame's end.
                                if (readBuffer.getPostion() - pos != size)
                                {
                                    CSingleton<CTrace>.Singleton.error("handleXQMsg position error, pos = {0}, read pos = {1}, size = {2}, id = {3}",
                                    readBuffer.getPostion().ToString(), pos.ToString(), size.ToString(), serType.ToString());
                                    readBuffer.setPostion(pos + size);
                                }
                                else
                                {
                                    CSingleton<CGameClient>.Singleton.msgQueue.Enqueue(msg);
                                }
                            }
                            else
                            {
                                CSingleton<CTrace>.Singleton.error("Decode message failed, Message Type = {0}, size = {1}", serType, size);
                                readBuffer.setPostion(pos + size);
                            }
                        }
                        else
                        {
                            readBuffer.setPostion(pos + size);
                            CSingleton<CTrace>.Singleton.error("Parse message type failed, Message Type = {0}", serType);
                        }
                        return true;
                    }
                    else
                    {
                        // For an incomplete frame, this rewinds to the size field so the next call
                        // reads the same frame from its start.
                        readBuffer.setPostion(pos);
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
    }
}
