/*
 * Drives the plug-in through the stubs and checks its console output: the load line, then the
 * clock sent once 3 s of frames pass, and nothing when not server.
 */
using System;
using System.IO;
using UnityEngine;
using ValhTime;
using Xunit;

public class ServerClockModTests
{
    [Fact]
    public void LoadsThenSendsTheClockEveryThreeSecondsToReadyPeersAndHostOnTheServerOnly()
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        ZNet.instance = new ZNet();
        ZNet.instance.m_peers.Add(new ZNetPeer { m_uid = 2, m_ready = true });
        ZNet.instance.m_peers.Add(new ZNetPeer { m_uid = 3 });
        EnvMan.instance = new EnvMan { m_dayFraction = 0.25f };
        ServerClockMod mod = new ServerClockMod();
        mod.SendMessage("Awake");
        string loaded = "[Server Clock] Server Clock 1.0.0 have been sucessfully loaded\n";
        // Two 1.5 s frames make 3 s, so only the second Update sends.
        Time.deltaTime = 1.5f;
        mod.SendMessage("Update");
        Assert.Equal(loaded, output.ToString());
        mod.SendMessage("Update");
        ZNet.instance.m_isServer = false;
        mod.SendMessage("Update");
        mod.SendMessage("Update");
        ZNet.instance = null;
        mod.SendMessage("Update");
        // 0.25 of a day gives 06:00; unready peer 3 is skipped, and the host uses session id 1.
        Assert.Equal(loaded + "2 ShowMessage 1 <size=18>06:00</size>\n1 ShowMessage 1 <size=18>06:00</size>\n", output.ToString());
    }
}
