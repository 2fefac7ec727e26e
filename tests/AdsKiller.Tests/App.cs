using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("AdsKiller.Tests.QuitLast", "AdsKiller.Tests")]

namespace AdsKiller.Tests
{
    /// <summary>
    /// One AdsKiller for the test run, joined as Program.Main joins it (Init, main window, rules,
    /// proxy, message loop) on its own UI thread, with its folders, settings and registry under a
    /// temp folder, its licence server the stand-in.
    /// </summary>
    static class App
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The run's folders, made anew beside the tests each run.
        /// </summary>
        public static readonly string Root = Path.Combine(Bin, "run");
        public static readonly string Repo = FindRepo();
        public static readonly ApplicationSettingsBase Settings = AdsKiller.Properties.Settings.Default;
        public static readonly int Port = FreePort();
        public static readonly LicenceServer Licence;
        /// <summary>
        /// The captions of the message boxes the program showed, which Ui closes.
        /// </summary>
        public static readonly List<string> MessageBoxes = new List<string>();
        public static readonly List<Exception> UiErrors = new List<Exception>();
        public static Thread UiThread;

        static App()
        {
            if (Directory.Exists(Root))
                Directory.Delete(Root, true);
            Directory.CreateDirectory(Root);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
            Licence = new LicenceServer();
            Settings["Port"] = Port;
            Settings["ServerUrl"] = Licence.Url;
        }

        /// <summary>
        /// Starts the program on the first call.
        /// </summary>
        public static void Start()
        {
            lock (MessageBoxes)
            {
                if (UiThread != null)
                    return;
                ManualResetEvent ready = new ManualResetEvent(false);
                UiThread = new Thread(() =>
                {
                    Application.ThreadException += (sender, e) => UiErrors.Add(e.Exception);
                    try
                    {
                        Engine.Engine.Init();
                        // The user's copy of the rules, which Filter.Load() would otherwise copy
                        // from beside the test host.
                        File.Copy(Path.Combine(Bin, "Rules.xml"), Engine.Engine.AppPath + @"\Rules.xml");
                        Engine.Engine.MainFormView(null, null);
                        Engine.Engine.LoadRules();
                        Engine.Engine.StartProxy();
                    }
                    catch (Exception e)
                    {
                        UiErrors.Add(e);
                    }
                    ready.Set();
                    Application.Run();
                });
                UiThread.SetApartmentState(ApartmentState.STA);
                UiThread.IsBackground = true;
                UiThread.Start();
                Assert.True(ready.WaitOne(60000), "AdsKiller did not start");
                Assert.True(UiErrors.Count == 0, string.Join("\n", UiErrors));
                WaitFor(() => Listening(Port));
            }
        }

        public static GUI.mainForm Main
        {
            get { return GUI.mainForm.Instance; }
        }

        /// <summary>
        /// Runs the action on the UI thread, closing any message box it shows.
        /// </summary>
        public static void Ui(Action action)
        {
            Main.Invoke((MethodInvoker)delegate
            {
                System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            MessageBoxes.Add(form.Text);
                            form.Close();
                        }
                    }
                };
                closer.Start();
                try
                {
                    action();
                }
                finally
                {
                    closer.Dispose();
                }
            });
        }

        public static T Ui<T>(Func<T> function)
        {
            T result = default(T);
            Ui(() => { result = function(); });
            return result;
        }

        /// <summary>
        /// A control of the form by its name, as the designer named it.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// What a click does: the control's own Click handlers run.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// A click on a check box's label, where the user clicks it.
        /// </summary>
        public static void Click(GUI.CheckBox66 box)
        {
            Click(Find<Label>(box, "label1"));
        }

        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); !condition(); Thread.Sleep(100))
                Assert.True(DateTime.Now < end, "timed out");
        }

        public static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Asks for the URL through AdsKiller's proxy as a browser does; the answer's head and body.
        /// </summary>
        public static KeyValuePair<string, byte[]> ProxyGet(string url, string accept = "text/html")
        {
            using (TcpClient client = new TcpClient("127.0.0.1", Port))
            {
                NetworkStream stream = client.GetStream();
                byte[] request = Encoding.ASCII.GetBytes("GET " + url + " HTTP/1.1\r\nHost: " + new Uri(url).Authority
                    + "\r\nAccept: " + accept + "\r\nAccept-Encoding: gzip\r\nProxy-Connection: keep-alive\r\n\r\n");
                stream.Write(request, 0, request.Length);
                MemoryStream answer = new MemoryStream();
                stream.CopyTo(answer);
                byte[] all = answer.ToArray();
                int headEnd = Utils.FindHeaderEndPos(all, all.Length);
                Assert.True(headEnd > 0, "no answer");
                return new KeyValuePair<string, byte[]>(Encoding.ASCII.GetString(all, 0, headEnd), all.Skip(headEnd).ToArray());
            }
        }

        /// <summary>
        /// Starts a program under Mono as the README's start command does, in a home of its own.
        /// </summary>
        public static Process Mono(string home, string exe, string arguments, params string[] environment)
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments)
                { UseShellExecute = false, WorkingDirectory = home, RedirectStandardOutput = true };
            foreach (string name in new[] { "XDG_CONFIG_HOME", "XDG_DATA_HOME", "MONO_REGISTRY_PATH" })
                start.EnvironmentVariables.Remove(name);
            start.EnvironmentVariables["HOME"] = home;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["LD_LIBRARY_PATH"] = Path.Combine(Repo, "stubs", "win32");
            start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Repo, "stubs", "win32", "libkernel32.so");
            for (int i = 0; i + 1 < environment.Length; i += 2)
                start.EnvironmentVariables[environment[i]] = environment[i + 1];
            return Process.Start(start);
        }

        public static string NewHome()
        {
            return Directory.CreateDirectory(Path.Combine(Root, "home-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        private static string FindRepo()
        {
            string dir = Bin;
            while (!File.Exists(Path.Combine(dir, "AdsKiller.sln")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    /// <summary>
    /// The licence server stand-in from stubs/LicenceServer, on a port of its own. It runs until
    /// its input closes, at Dispose or when the tests' process ends.
    /// </summary>
    class LicenceServer : IDisposable
    {
        private Process process;
        public readonly string LogFile = Path.Combine(App.Root, "licence-" + Guid.NewGuid().ToString("N") + ".log");
        public readonly string Url;

        public LicenceServer(string options = "")
        {
            int port = App.FreePort();
            Url = "http://127.0.0.1:" + port + "/check";
            process = Process.Start(new ProcessStartInfo("sh", "-c \"python3 '" + Path.Combine(App.Repo, "stubs", "LicenceServer", "server.py")
                + "' --port " + port + " --log '" + LogFile + "' " + options + " & cat > /dev/null; kill $!\"")
                { UseShellExecute = false, RedirectStandardInput = true });
            App.WaitFor(() => App.Listening(port));
        }

        public string Log
        {
            get { return File.ReadAllText(LogFile); }
        }

        public void Dispose()
        {
            process.StandardInput.Close();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// A site on 127.0.0.1 that serves the given paths and notes every path asked for.
    /// </summary>
    class Site : IDisposable
    {
        private HttpListener listener = new HttpListener();
        public readonly string Url;
        public readonly List<string> Asked = new List<string>();

        public Site(Dictionary<string, KeyValuePair<string, byte[]>> pages)
        {
            Url = "http://127.0.0.1:" + App.FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    string path = context.Request.Url.AbsolutePath;
                    lock (Asked) Asked.Add(path);
                    KeyValuePair<string, byte[]> page;
                    if (pages.TryGetValue(path, out page))
                    {
                        context.Response.ContentType = page.Key;
                        // A page under /chunked/ goes with no Content-Length, so an HTTP/1.1 answer is chunked.
                        if (!path.StartsWith("/chunked/"))
                            context.Response.ContentLength64 = page.Value.Length;
                        context.Response.OutputStream.Write(page.Value, 0, page.Value.Length);
                    }
                    else
                        context.Response.StatusCode = 404;
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}

namespace AdsKiller.Tests
{
    /// <summary>
    /// Quit ends the program the tests share, so its test runs last.
    /// </summary>
    public class QuitLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
        {
            return collections.OrderBy(collection => collection.DisplayName.EndsWith(".QuitTests") ? 1 : 0);
        }
    }
}
