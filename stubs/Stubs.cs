// Stand-ins for the Unity engine, the BepInEx loader and the game's server: only what the plug-in calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        /// <summary>
        /// Unlike Unity, which searches every component on the object and public methods too, this
        /// finds only this object's non-public instance methods, and a missing one throws.
        /// </summary>
        public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) => (int)Math.Floor(f);
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
}

public class ZNet
{
    public static ZNet instance;
    public bool m_isServer = true;
    public List<ZNetPeer> m_peers = new();
    public bool IsServer() => m_isServer;
    public List<ZNetPeer> GetPeers() => m_peers;
}

public class ZNetPeer
{
    public long m_uid;
    public bool m_ready;
    public bool IsReady() => m_ready;
}

public class EnvMan
{
    public static EnvMan instance;
    public float m_dayFraction;
    public float GetDayFraction() => m_dayFraction;
}

public static class ZDOMan
{
    public static long m_sessionID = 1;
    public static long GetSessionID() => m_sessionID;
}

public class ZRoutedRpc
{
    public static ZRoutedRpc instance = new();

    public void InvokeRoutedRPC(long targetPeerID, string methodName, params object[] parameters) =>
        Console.Write($"{targetPeerID} {methodName} {string.Join(" ", parameters)}");
}
