using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using AdsKiller.Engine;

namespace AdsKiller.Proxy
{
    /// <summary>
    /// Accepts the browsers' connections. Each one is read on the thread pool, so a slow browser
    /// never holds up the accept loop, and then answered at once or queued as a Task.
    /// </summary>
    class Server
    {
        private TcpListener listener;
        private volatile bool running;

        public Server(int port, IPAddress address)
        {
            listener = new TcpListener(address, port);
        }

        /// <summary>
        /// Runs on Engine's proxy thread until Exit. The thread does not hold the process open, so
        /// an Application.Exit without Exit (an update) still ends the program.
        /// </summary>
        public void Start()
        {
            Thread.CurrentThread.IsBackground = true;
            TaskQueue.Instance.Start();
            running = true;
            listener.Start();
            while (running)
            {
                try
                {
                    Socket socket = listener.AcceptSocket();
                    ThreadPool.QueueUserWorkItem(Serve, socket);
                }
                catch (Exception ex)
                {
                    // Exit stops the listener, which ends a pending accept with an exception.
                    if (running)
                        System.Diagnostics.Trace.WriteLine("Accept: " + ex.Message);
                }
            }
        }

        public void Exit()
        {
            running = false;
            listener.Stop();
        }

        private void Serve(object state)
        {
            ClientConnection client = new ClientConnection((Socket)state);
            try
            {
                if (!client.ReadRequest())
                {
                    client.Close();
                    return;
                }

                // A blocked address never reaches the site: the browser gets an empty 404.
                if (Filter.BlockHeaders(client.RequestedPath))
                {
                    byte[] notFound = Utils.BytesFromString("HTTP/1.1 404 Not Found\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    client.Send(notFound, notFound.Length);
                    client.Close();
                    return;
                }

                Task task = new Task(client);
                TaskQueue.Instance.Push(task, task.Priority > 0);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Serve: " + ex.Message);
                client.Close();
            }
        }
    }
}
