/*
 * Holds one TCP connection to the server and sends request frames on it under a lock. Connect
 * starts a background thread for each connection. That thread reads response frames, turns each
 * into a ResponseWrapper through QueueCache.instance.Adapter and queues the non-null ones for the
 * main loop. Because the reader calls that adapter, it has to be set before responses arrive.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace com.think.io
{
    /// <summary>
    /// The connection to the game server. A background reader decodes each response frame through
    /// QueueCache.instance.Adapter and queues it. A request sent while disconnected connects again
    /// to the last address.
    /// </summary>
    public class SocketClient
    {
        public static readonly SocketClient instance = new SocketClient();

        TcpClient client;
        NetworkStream stream;
        string host;
        int port;
        readonly object sendLock = new object();

        SocketClient() { }

        public bool IsConnected
        {
            get { return client != null && client.Connected; }
        }

        public void Connect(string host, int port)
        {
            Disconnect();
            this.host = host;
            this.port = port;
            TcpClient tcp = new TcpClient();
            tcp.Connect(host, port);
            client = tcp;
            stream = tcp.GetStream();
            // The thread gets this connection's client and stream as locals, so a later Connect
            // cannot swap them under it.
            NetworkStream reading = stream;
            Thread reader = new Thread(() => Read(tcp, reading));
            reader.IsBackground = true;
            reader.Start();
        }

        public void Disconnect()
        {
            if (client != null)
            {
                client.Close();
                client = null;
                stream = null;
            }
        }

        public void Send(RequestWrapper rw)
        {
            lock (sendLock)
            {
                // Reconnects to the last address only once Connect has stored one; a failed
                // attempt is logged, and the request is then dropped below.
                if (!IsConnected && host != null)
                {
                    try
                    {
                        Connect(host, port);
                    }
                    catch (SocketException e)
                    {
                        Debug.LogError("socket: " + e.Message);
                    }
                }
                if (!IsConnected)
                {
                    Debug.LogError("not connected, request " + rw.requestType + " dropped");
                    return;
                }
                // A null session is sent as empty, so the frame always carries the 2-byte session
                // length that a reader using hasSession expects.
                Frame.Write(stream, rw.requestType, rw.sessionId ?? string.Empty, rw.request);
            }
        }

        void Read(TcpClient tcp, NetworkStream input)
        {
            try
            {
                Frame frame;
                while ((frame = Frame.Read(input, false)) != null)
                {
                    ResponseWrapper rw = QueueCache.instance.Adapter.Adapt(frame);
                    if (rw != null)
                    {
                        QueueCache.instance.enqueue(rw);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors from a reader whose connection has since been closed or replaced are not
                // logged.
                if (tcp == client)
                {
                    Debug.LogError("socket: " + e.Message);
                }
            }
        }
    }
}
