// The host's part: a server with the day fraction and peers given, then the plug-in loaded and twenty frames of 0.5 s.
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
