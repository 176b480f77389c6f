// The host's part: a server, its peers, the plug-in loaded, then twenty frames of 0.5 s.
#:project ../src/ServerClock.csproj
using UnityEngine;
using ValhTime;

ZNet.instance = new ZNet();
EnvMan.instance = new EnvMan { m_dayFraction = float.Parse(args[0]) };
foreach (string id in args[1..])
    ZNet.instance.m_peers.Add(new ZNetPeer { m_uid = long.Parse(id.TrimEnd('-')), m_ready = !id.EndsWith('-') });
ServerClockMod mod = new ServerClockMod();
mod.SendMessage("Awake");
Time.deltaTime = 0.5f;
for (int frame = 0; frame < 20; frame++)
    mod.SendMessage("Update");
