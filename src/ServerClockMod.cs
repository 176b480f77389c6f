/*
 * Only on the server, reads the in-game day fraction every three seconds, formats it as a 24-hour
 * HH:MM clock, and sends it through the "ShowMessage" routed call to each ready peer and to the
 * server's own session.
 */
using System.Collections.Generic;
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace ValhTime
{
    [BepInPlugin("com.melrivik_serverclock", "Server Clock", "1.0.0")]
    public class ServerClockMod : BaseUnityPlugin
    {
        private void Awake()
        {
            Harmony harmony = new Harmony("com.melrivik_serverclock");
            harmony.PatchAll();
            Debug.Log("[Server Clock] Server Clock 1.0.0 have been sucessfully loaded");
        }

        private float broadcastTimer = 0f;
        private const float broadcastInterval = 3f;

        private void Update()
        {
            if (ZNet.instance != null && ZNet.instance.IsServer()) 
            {
                broadcastTimer += Time.deltaTime;
                if (broadcastTimer >= broadcastInterval)
                {
                    // Resetting to zero instead of subtracting the interval drops any overshoot,
                    // so broadcasts drift slightly later than every three seconds.
                    broadcastTimer = 0f;
                    BroadcastToAll();
                }
            }
        }

        private void BroadcastToAll()
        {
            float currentDayFrac = EnvMan.instance.GetDayFraction();
            float time = currentDayFrac * 24f;
            int hours = Mathf.FloorToInt(time);
            // Flooring truncates instead of rounding, so minutes stay within 0–59; for example,
            // fraction 0.5208 gives 12.4992 hours, which is 12 hours and floor(29.95) = 29
            // minutes, shown as "12:29".
            int minutes = Mathf.FloorToInt((time - hours) * 60f); 

            string hudMessage = $"<size=18>{hours:D2}:{minutes:D2}</size>\n";
            
            List<ZNetPeer> peers = ZNet.instance.GetPeers();
            foreach (ZNetPeer peer in peers)
            {
                if (peer.IsReady())
                {
                    ZRoutedRpc.instance.InvokeRoutedRPC(peer.m_uid, "ShowMessage", new object[] { 1, hudMessage });
                }
            }
            // The server's own session ID is sent the message as well, so the hosting game shows
            // the clock too.
            ZRoutedRpc.instance.InvokeRoutedRPC(ZDOMan.GetSessionID(), "ShowMessage", new object[] { 1, hudMessage });
        }
    }
}
