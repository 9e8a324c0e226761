// Small working replacement for the Mirror networking library, for one process in host mode: the host
// is server and client at once and a rival player joins on a second connection. With no code weaver,
// a [Command] or [ClientRpc] call runs its body at once, as host mode does for the host's own calls;
// what the rival's client would send is called on the rival's player object.
using System;
using UnityEngine;

namespace Mirror
{
    [AttributeUsage(AttributeTargets.Method)] public class CommandAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public class ClientRpcAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public class TargetRpcAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Method)] public class ServerAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SyncVarAttribute : Attribute { }

    public class NetworkConnection
    {
        public NetworkIdentity identity;
    }

    public class NetworkIdentity : MonoBehaviour
    {
        public NetworkConnection connectionToClient { get; internal set; }
        public bool isServer { get; internal set; }
    }

    public class NetworkBehaviour : MonoBehaviour
    {
        public NetworkIdentity netIdentity => GetComponent<NetworkIdentity>();
        public NetworkConnection connectionToClient => netIdentity.connectionToClient;
        public bool isServer => netIdentity.isServer;
        /// <summary>True when this object's owner is the local client's connection.</summary>
        public bool hasAuthority => netIdentity.connectionToClient == NetworkClient.connection;
        public virtual void OnStartServer() { }
        public virtual void OnStartClient() { }
    }

    public static class NetworkServer
    {
        public static NetworkConnection localConnection { get; } = new NetworkConnection();

        public static void Spawn(GameObject obj, NetworkConnection ownerConnection = null)
        {
            NetworkIdentity identity = obj.GetComponent<NetworkIdentity>();
            identity.connectionToClient = ownerConnection;
            identity.isServer = true;
            foreach (NetworkBehaviour b in obj.GetComponents<NetworkBehaviour>()) b.OnStartServer();
            foreach (NetworkBehaviour b in obj.GetComponents<NetworkBehaviour>()) b.OnStartClient();
        }

        public static void AddPlayerForConnection(NetworkConnection conn, GameObject player)
        {
            conn.identity = player.GetComponent<NetworkIdentity>();
            if (conn == localConnection) NetworkClient.localPlayer = conn.identity;
            Spawn(player, conn);
        }
    }

    public static class NetworkClient
    {
        public static NetworkConnection connection => NetworkServer.localConnection;
        public static NetworkIdentity localPlayer { get; internal set; }
        public static bool isHostClient => true;
    }
}
