// Stand-in for the game's server: listens on loopback, records each request it receives and
// answers a request type with the responses its caller gave for that type, in order. It makes up
// no data.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.think.io;
using com.think.messages;
using Thrift.Protocol;

namespace GameServer
{
    public class GameServer : IDisposable
    {
        static readonly Dictionary<int, Func<TBase>> requestTypes = new Dictionary<int, Func<TBase>>
        {
            { RequestFactory.ENTER_GAME, () => new EnterGameRequest() },
            { RequestFactory.PLAYER_CITY, () => new PlayerCityRequest() },
            { RequestFactory.QUEST, () => new QuestRequest() },
            { RequestFactory.TOP, () => new TopRequest() },
            { RequestFactory.PLAYER_STRATEGY, () => new PlayerStrategyRequest() },
            { RequestFactory.STORE, () => new StoreRequest() },
            { RequestFactory.PLAYER_STAR_BAG, () => new PlayerStarBagRequest() },
        };

        readonly TcpListener listener;
        readonly Dictionary<int, Queue<ResponseWrapper>> answers = new Dictionary<int, Queue<ResponseWrapper>>();
        readonly List<TcpClient> clients = new List<TcpClient>();

        /// <summary>
        /// Every request received, oldest first.
        /// </summary>
        public readonly List<RequestWrapper> Requests = new List<RequestWrapper>();

        /// <summary>
        /// Number of connections accepted.
        /// </summary>
        public int Connections { get; private set; }

        public int Port { get; private set; }

        /// <summary>
        /// Listens on 127.0.0.1 at the port (0 takes a free one).
        /// </summary>
        public GameServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Thread accept = new Thread(Accept);
            accept.IsBackground = true;
            accept.Start();
        }

        /// <summary>
        /// The next request of this type that arrives is answered with this response; answers
        /// given for one type go out in the order they were given, one a request.
        /// </summary>
        public void Answer(int requestType, int responseType, TBase response)
        {
            lock (answers)
            {
                if (!answers.ContainsKey(requestType))
                {
                    answers[requestType] = new Queue<ResponseWrapper>();
                }
                answers[requestType].Enqueue(new ResponseWrapper(responseType, response));
            }
        }

        /// <summary>
        /// Sends a response to every connected client now.
        /// </summary>
        public void Push(int responseType, TBase response)
        {
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    Send(client, new ResponseWrapper(responseType, response));
                }
            }
        }

        /// <summary>
        /// Waits up to timeoutMs for a request of this type and returns the latest one, or null.
        /// </summary>
        public RequestWrapper WaitForRequest(int requestType, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            do
            {
                lock (Requests)
                {
                    RequestWrapper found = Requests.FindLast(r => r.requestType == requestType);
                    if (found != null)
                    {
                        return found;
                    }
                }
                Thread.Sleep(5);
            } while (DateTime.Now < end);
            return null;
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                    {
                        clients.Add(client);
                        Connections++;
                    }
                    Thread reader = new Thread(() => Serve(client));
                    reader.IsBackground = true;
                    reader.Start();
                }
            }
            catch (SocketException)
            {
            }
        }

        void Serve(TcpClient client)
        {
            try
            {
                Frame frame;
                while ((frame = Frame.Read(client.GetStream(), true)) != null)
                {
                    Func<TBase> create;
                    if (!requestTypes.TryGetValue(frame.type, out create))
                    {
                        continue;
                    }
                    RequestWrapper rw = new RequestWrapper(frame.type, create());
                    rw.sessionId = frame.sessionId;
                    frame.Decode(rw.request);
                    lock (Requests)
                    {
                        Requests.Add(rw);
                    }
                    Queue<ResponseWrapper> replies;
                    lock (answers)
                    {
                        if (answers.TryGetValue(frame.type, out replies) && replies.Count > 0)
                        {
                            Send(client, replies.Dequeue());
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            lock (clients)
            {
                clients.Remove(client);
            }
        }

        void Send(TcpClient client, ResponseWrapper rw)
        {
            lock (clients)
            {
                try
                {
                    Frame.Write(client.GetStream(), rw.responseType, null, rw.response);
                }
                catch (Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
            lock (clients)
            {
                foreach (TcpClient client in clients)
                {
                    client.Close();
                }
                clients.Clear();
            }
        }
    }
}
