/*
 * Keeps the client's single set of message processors and the queue of decoded server messages,
 * and routes each message to one processor. Init builds a fresh MsgMap, rebuilds the processor
 * list, runs RegMsgConstruct on every processor, and only then creates and starts the TCP
 * connection. MsgMap's decoder fills the public msgQueue through this singleton. Each Update then
 * drains that queue and lets the connection try to send.
 */
using System.Collections.Generic;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;


namespace UnityGMClient {
    public class CGameClient : CSingleton<CGameClient> {

        /// <summary>
        /// Replaced by a new, empty map on every Init call, so constructors registered before a
        /// repeated Init are lost.
        /// </summary>
        public MsgMap msgMap;
        public TCPConnect net;

        public LoginMsgProcesser loginProcesser;
        public ConnectMsgProcesser connectProcesser;
        public PlayerMsgProcesser playerProcesser;
        public MallMsgProcesser mallProcesser;
        public RoomMsgProcesser roomProcesser;
        public ChatMsgProcesser chatProcesser;
        public QuestMsgProgresser questMsgProgresser;
        public FriendMsgProcesser friendProgresser;
        public MailMsgProcesser mailProgresser;
        public SyncMsgProgresser syncMsgProgresser;
        public CheckInMsgProcesser checkInMsgProgresser;
        public StarSignMsgProcesser starSignMsgProgresser;
        public RankMsgProgresser rankMsgProgresser;
        public VIPMsgProgresser vipMsgProgresser;
        public DancePartyMsgProcesser dancePartyMsgProcesser;
        public DanceGroupMsgProcesser danceGroupMsgProcesser;
        public CoupleMsgProcesser coupleMsgProcesser;
        public SpriteMsgProgresser spriteMsgProcesser;
        public StarlightTheatreMsgProgresser starlightTheatreMsgProcesser;
        public ActivityMsgProgresser activityMsgProcesser;
        public ItemMsgProgresser itemMsgProcesser;
        public IdolMsgProgresser idolMsgProcesser;
        public AchievementProgresser achievementProgresser;

        public void Init()
        {
            msgMap = new MsgMap();

            // Clearing both collections lets Init run again without keeping stale messages or
            // adding every processor a second time.
            msgQueue.Clear();
            msgProcessers.Clear();

            loginProcesser = new LoginMsgProcesser();
            connectProcesser = new ConnectMsgProcesser();
            mallProcesser = new MallMsgProcesser();
            playerProcesser = new PlayerMsgProcesser();
            chatProcesser = new ChatMsgProcesser();
            // The order of these Add calls sets dispatch priority, because ProcessMsg stops at the
            // first processor that accepts a type.
            msgProcessers.Add(loginProcesser);
            msgProcessers.Add(connectProcesser);
            msgProcessers.Add(mallProcesser);
            msgProcessers.Add(playerProcesser);
            msgProcessers.Add(chatProcesser);

            roomProcesser = new RoomMsgProcesser();
            msgProcessers.Add(roomProcesser);

            questMsgProgresser = new QuestMsgProgresser();
            msgProcessers.Add(questMsgProgresser);

            friendProgresser = new FriendMsgProcesser();
            msgProcessers.Add(friendProgresser);

            mailProgresser = new MailMsgProcesser();
            msgProcessers.Add(mailProgresser);

            syncMsgProgresser = new SyncMsgProgresser();
            msgProcessers.Add(syncMsgProgresser);

            checkInMsgProgresser = new CheckInMsgProcesser();
            msgProcessers.Add(checkInMsgProgresser);

            starSignMsgProgresser= new StarSignMsgProcesser();
            msgProcessers.Add(starSignMsgProgresser);

            rankMsgProgresser = new RankMsgProgresser();
            msgProcessers.Add(rankMsgProgresser);

            vipMsgProgresser = new VIPMsgProgresser();
            msgProcessers.Add(vipMsgProgresser);

            dancePartyMsgProcesser = new DancePartyMsgProcesser();
            msgProcessers.Add(dancePartyMsgProcesser);

            danceGroupMsgProcesser = new DanceGroupMsgProcesser();
            msgProcessers.Add(danceGroupMsgProcesser);

            coupleMsgProcesser = new CoupleMsgProcesser();
            msgProcessers.Add(coupleMsgProcesser);

            spriteMsgProcesser = new SpriteMsgProgresser();
            msgProcessers.Add(spriteMsgProcesser);
            
            starlightTheatreMsgProcesser = new StarlightTheatreMsgProgresser();
            msgProcessers.Add(starlightTheatreMsgProcesser);

            activityMsgProcesser = new ActivityMsgProgresser();
            msgProcessers.Add(activityMsgProcesser);

            itemMsgProcesser = new ItemMsgProgresser();
            msgProcessers.Add(itemMsgProcesser);

            idolMsgProcesser = new IdolMsgProgresser();
            msgProcessers.Add(idolMsgProcesser);

            achievementProgresser = new AchievementProgresser();
            msgProcessers.Add(achievementProgresser);
         
            // Registration runs over the finished list, in list order, and before the TCP
            // connection is created below.
            for (int i = 0; i < msgProcessers.Count; i++)
            {
                msgProcessers[i].RegMsgConstruct();
            }



            // The connection is created last, and Update calls net.TrySendMsg, so Update must not
            // run before Init or net is still null.
            net = new TCPConnect();
            net.InitServerConnect();
        }

        /// <summary>
        /// This only carries the per-message found flag inside ProcessMsg and is reset before each
        /// message.
        /// </summary>
        bool isMsgProcess = false;

        public void Update()
        {

            // Incoming messages are dispatched before pending output is sent, within the same
            // call.
            ProcessMsg();
            net.TrySendMsg();
        }


        void ProcessMsg()
        {
            // Loops until the queue is empty, so messages enqueued during dispatch are also
            // handled in this same call.
            while (msgQueue.Count > 0)
            {
                var msg = msgQueue.Dequeue();

                isMsgProcess = false;
                for (int i = 0; i < msgProcessers.Count; i++)
                {
                    // Only the first processor that reports the type gets the message, and later
                    // processors are not asked.
                    if (msgProcessers[i].ContainsMsgProcesser(msg.Type))
                    {
                        isMsgProcess = true;
                        msgProcessers[i].DispatchMsg(msg);
                        break;
                    }
                }

                // A message that no processor claims is logged as a warning and dropped.
                if (!isMsgProcess) CSingleton<CTrace>.Singleton.warn("can't find msg processer. msg type = {0}", msg.Type.ToString());
            }
        }

        /// <summary>
        /// Public because MsgMap adds fully decoded messages here through the singleton, and
        /// ProcessMsg is the only consumer shown.
        /// </summary>
        public Queue<GameMsgBase> msgQueue = new Queue<GameMsgBase>();
        List<IMsgProcesser> msgProcessers = new List<IMsgProcesser>();


    }
}
