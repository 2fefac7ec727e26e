/*
 * Starts the application: Init runs first, the first command-line argument then picks the start
 * mode, and after that the rules are loaded, the proxy is started and a message loop with no main
 * form runs until Application.Exit. Any exception that reaches Main is written through Trace.
 */
using System;
using System.Windows.Forms;

using AdsKiller.Engine;
using AdsKiller.Engine.Networking;

namespace AdsKiller
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false); 
            
            try
            {
                Engine.Engine.Init();

                try
                {
                    // Index 0 is the executable path, so index 1 is the first real argument; when
                    // there is none, the IndexOutOfRangeException below opens the main window,
                    // while silent starts without it.
                    string s = Environment.GetCommandLineArgs()[1].ToLower();

                    if (s != "silent" && s != "uninstall")
                    {
                        //open main window                    
                        Engine.Engine.MainFormView(null, null);
                    }
                    else if (s=="uninstall")
                    {
                        Engine.Engine.Uninstall();
                        CheckerWeb.Instance.Uninstall();
                        // Killing the process ends it at once, before the rules are loaded or the
                        // proxy is started.
                        System.Diagnostics.Process.GetCurrentProcess().Kill();
                        return;                        
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    //no command line argument, open main window
                    Engine.Engine.MainFormView(null, null);
                }

                Engine.Engine.LoadRules();
                Engine.Engine.StartProxy();

                Application.Run();
            }
            catch(Exception e)
            {
                
                System.Diagnostics.Trace.TraceError("Unhandled exception:"+e.Message+"\r\n"+e.StackTrace);
            }
        }
    }
}
