/*
 * Turns the current user's system proxy on or off through the ProxyEnable and ProxyServer values
 * under Internet Settings; any registry exception gives false.
 */
using System;
using Microsoft.Win32;

namespace AdsKiller.Engine.Browsers
{
    /// <summary>
    /// The user's Internet Settings in the registry, which Internet Explorer and the system use.
    /// Only HTTP goes through the proxy: it serves no CONNECT.
    /// </summary>
    public class InternetExplorer : Browser
    {
        private const string SettingsKey = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";

        public override bool Enable()
        {
            return Write(1, "http=127.0.0.1:" + Port);
        }

        public override bool Disable()
        {
            // A null server leaves ProxyServer as it is, so only ProxyEnable drops to 0.
            return Write(0, null);
        }

        public override bool Enabled()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingsKey))
                {
                    return key != null
                        && Convert.ToInt32(key.GetValue("ProxyEnable", 0)) == 1
                        && (string)key.GetValue("ProxyServer", "") == "http=127.0.0.1:" + Port;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool Write(int enable, string server)
        {
            try
            {
                // CreateSubKey opens the key for writing and makes it when it is absent.
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SettingsKey))
                {
                    key.SetValue("ProxyEnable", enable, RegistryValueKind.DWord);
                    if (server != null)
                        key.SetValue("ProxyServer", server, RegistryValueKind.String);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
