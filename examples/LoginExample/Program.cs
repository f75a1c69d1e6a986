using System;
using System.Diagnostics;
using System.Threading;
using GameServerStandIn;
using UnityGMClient;
using UnityGMClient.Network;
using UnityGMClient.Network.Utility;

// A game's part: create the client, connect, call Update every frame, log in, disconnect.
// The server's side is played by this program through the stand-in in stubs/, not by a game
// server: it reads the login frame the client sent and answers with a login result.
class Program
{
    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: LoginExample <account> <password>");
            return 2;
        }

        CClientCore.Singleton = new CClientCore();
        CClientCore core = CClientCore.Singleton;
        core.Init();

        using (StandInServer server = new StandInServer())
        {
            GameMsg_Connect connectResult = null;
            bool disconnected = false;
            core.Connect(server.Host, server.Port,
                msg => connectResult = msg,
                msg => { disconnected = true; Console.WriteLine("disconnect callback: " + msg.Type); });
            if (!Frames(core, () => connectResult != null))
                return 1;
            Console.WriteLine("connect callback: succeeded = " + connectResult.m_bSucceed);
            if (!connectResult.m_bSucceed)
                return 1;

            GameMsg_S2C_LoginResult loginResult = null;
            GameMsg_C2S_Login login = new GameMsg_C2S_Login();
            login.m_strAccount = args[0];
            login.m_strPassword = args[1];
            core.SendMsgLoginSystemReqLogin(login, msg => loginResult = msg);

            // The server's side: take the login frame and answer it.
            Frame frame = null;
            if (!Frames(core, () => (frame = server.Receive(1)) != null))
                return 1;
            NetReadBuffer request = new NetReadBuffer(frame.Body);
            string account = request.GetPerfixString();
            Console.WriteLine("stand-in received " + (GameMsgType)frame.Type + ": account '" + account + "', " + request.remaining() + "-byte password hash");
            NetWriteBuffer reply = new NetWriteBuffer();
            reply.PutByte(0);
            reply.PutString("welcome, " + account);
            server.Send((ushort)GameMsgType.MSG_ACCOUNT_LoginResult, reply.ToArray());

            if (!Frames(core, () => loginResult != null))
                return 1;
            Console.WriteLine("login callback: result = " + loginResult.m_nResult + ", text = '" + loginResult.m_strError + "'");

            core.DisConnect();
            if (!Frames(core, () => disconnected))
                return 1;
        }
        return 0;
    }

    // Calls Update once a frame (about 60 a second) until done() holds or 5 seconds pass.
    static bool Frames(CClientCore core, Func<bool> done)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!done())
        {
            if (watch.ElapsedMilliseconds > 5000)
            {
                Console.Error.WriteLine("timed out");
                return false;
            }
            core.Update();
            Thread.Sleep(16);
        }
        return true;
    }
}
