/*
 * Runs proxy connections in small steps on a fixed pool of 32 low-priority background threads.
 * TaskQueue is a singleton holding a linked list of Tasks. Each worker pops one task, calls
 * Execute for a single step, and pushes it back unless it has finished, at the front when its
 * Priority is above zero. A Task moves from Connecting to Asking to Loading to Finished. Connect
 * resolves the client's host and opens a TCP socket, Asking sends the client's request through
 * HostConnection, and Loading receives data until the host reports Finished.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace AdsKiller.Proxy
{
    class TaskQueue
    {
        /// <summary>
        /// Created eagerly, and the private constructor prevents a second queue from being created.
        /// </summary>
        private static readonly TaskQueue instance = new TaskQueue();
        /// <summary>
        /// Lets only one worker at a time wait for and take an item. The Reset after the last item
        /// therefore happens before the next worker checks the event.
        /// </summary>
        private object lockPop = new object();
        private LinkedList<Task> tasks = new LinkedList<Task>();
        private Thread[] work = new Thread[32];
        /// <summary>
        /// Manual-reset event that stays signaled while the list is non-empty: Push sets it, and
        /// Pop resets it after removing the last item.
        /// </summary>
        private ManualResetEvent haveItems = new ManualResetEvent(false);

        private TaskQueue()
        {
        }

        public static TaskQueue Instance
        {
            get
            {
                return instance;
            }
        }
        /// <summary>
        /// Must be called before any queued task runs; Push accepts tasks earlier, but nothing
        /// executes them.
        /// </summary>
        public void Start()
        {
            for (int i = 0; i < work.Length; i++)
            {
                work[i] = new Thread(Work);
                work[i].Name = "Executor " + i;
                work[i].Priority = ThreadPriority.Lowest;
                work[i].IsBackground = true;
                work[i].Start();
            }
        }

        /// <summary>
        /// A prior task goes to the head and is popped next; other tasks wait behind the queued
        /// ones.
        /// </summary>
        public void Push(Task t, bool prior)
        {
            lock (tasks)
            {
                if (prior)
                    tasks.AddFirst(t);
                else
                    tasks.AddLast(t);
                haveItems.Set();
            }
        }
        /// <summary>
        /// Waits up to time milliseconds for an item, then removes the head under the list lock.
        /// </summary>
        protected Task Pop(int time)
        {
            Task t;
            lock (lockPop)
            {
                haveItems.WaitOne(time, false);
                lock (tasks)
                {
                    t = tasks.First.Value;
                    tasks.RemoveFirst();
                    if (tasks.Count == 0)
                        haveItems.Reset();
                }
                return t;
            }
        }
        private void Work()
        {
            while (true)
            {
                // Int32.MaxValue milliseconds is about 24.8 days, so an idle worker effectively
                // waits until something is pushed.
                Task t = Pop(Int32.MaxValue);
                t.Execute();
                if (t.State != WorkState.Finished)
                {
                    // Requeuing after every step interleaves long downloads with other
                    // connections; a task whose Priority is above zero jumps ahead.
                    Push(t, (t.Priority > 0));
                }
            }
        }

        /// <summary>
        /// Aborts each worker; any exception, including one from a slot Start never filled, is
        /// ignored.
        /// </summary>
        public void Exit()
        {
            foreach (Thread t in work)
                try
                {
                    t.Abort();
                }
                catch { };
        }

    }

    /// <summary>
    /// One client request relayed to its host, advanced one state per Execute call.
    /// </summary>
    class Task
    {
        private ClientConnection client;
        private HostConnection host;

        /// <summary>
        /// Number of Execute calls running at once across all tasks; it is used only in trace
        /// output.
        /// </summary>
        static int threadCount = 0;

        /// <summary>
        /// Registers itself with the client connection and starts in Connecting.
        /// </summary>
        public Task(ClientConnection AClient)
        {
            client = AClient;
            client.SetTask(this);
            State = WorkState.Connecting;
        }
        public void Execute()
        {
            Interlocked.Increment(ref threadCount);
            System.Diagnostics.Trace.WriteLine("Execute in: " + Thread.CurrentThread.Name + " count: " + threadCount.ToString());
            if (client.RequestedPath != "")
                System.Diagnostics.Trace.WriteLine(client.RequestedPath);

            switch (State)
            {
                case WorkState.Connecting:
                    Connect();
                    break;
                case WorkState.Asking:
                    Boolean result = host.SendRequest(client.Request);
                    // A failed send marks the task Finished, so the worker drops it instead of
                    // requeuing.
                    if (!result)
                        State = WorkState.Finished;
                    else
                        State = WorkState.Loading;
                    break;
                case WorkState.Loading:
                    // Each call receives once. The task stays in Loading and is requeued until the
                    // host reports Finished, and then both connections are closed.
                    host.ReceiveData();
                    if (host.CurState == HostConnection.EContentState.Finished)
                    {
                        State = WorkState.Finished;
                        Close();
                    }
                    break;
            }
            Interlocked.Decrement(ref threadCount);
            return;
        }
        protected void Connect()
        {
            try
            {
                IPHostEntry hEntry = Dns.GetHostEntry(client.Host);
                // Only the first resolved address is tried.
                IPEndPoint endPoint = new IPEndPoint(hEntry.AddressList[0], client.Port);

                Socket server = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

                // OnConnected runs here, once the connect is done, and sets the state to Asking
                // before Execute returns, so the task connects once.
                IAsyncResult result = server.BeginConnect(endPoint, null, server);

                // After 20 seconds without a connection, the socket and the task are both closed.
                int TIMEOUT_MILLISECONDS = 20000;

                bool success = result.AsyncWaitHandle.WaitOne(TIMEOUT_MILLISECONDS, true);
                if (!success)
                {
                    server.Close();
                    Close();
                }
                else
                    OnConnected(result);
            }
            catch(Exception)
            {
                Close();
            }
        }
        /// <summary>
        /// EndConnect rethrows any connection error, such as a refused connection, and the catch
        /// closes the task.
        /// </summary>
        private void OnConnected(IAsyncResult ar)
        {
            try
            {
                Socket host_socket = (Socket)ar.AsyncState;
                host_socket.EndConnect(ar);
                host = new HostConnection(host_socket, this);
                State = WorkState.Asking;
            }
            catch
            {
                Close();
            }
        }
        /// <summary>
        /// host may still be null if connecting failed, so only the client is certain to be closed.
        /// </summary>
        public void Close()
        {
            State = WorkState.Finished;
            client.Close();
            if (host != null)
                host.Close();
        }
        /// <summary>
        /// Uses the client's priority until a host connection exists and knows its content state,
        /// and the host's priority after that.
        /// </summary>
        public int Priority
        {
            get
            {
                if (host == null)
                    return client.Priority;
                if (host.CurState == HostConnection.EContentState.Unknown)
                    return client.Priority;
                return host.Priority;
            }
        }
        public WorkState State
        {
            get;
            set;
        }
        public ClientConnection Client
        {
            get
            {
                return client;
            }
        }
    }
}
