/*
 * Points Firefox at the local proxy by rewriting user_pref lines in the prefs.js of each profile
 * folder under the roaming application data. Enable and Disable both go through Write, which for
 * each preference drops any line starting with the same name and appends the new one. Enabled
 * rereads every profile and needs all three proxy lines word for word. Both Write and Enabled give
 * false when no profile folder exists.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AdsKiller.Engine.Browsers
{
    /// <summary>
    /// Firefox: the prefs.js of every profile under the user's Mozilla\Firefox\Profiles folder.
    /// </summary>
    public class Firefox3 : Browser
    {
        private static string ProfilesPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mozilla", "Firefox", "Profiles"); }
        }

        private static string Pref(string name, string value)
        {
            // Builds the line in the form prefs.js holds it, e.g. Pref("network.proxy.type", "1")
            // gives user_pref("network.proxy.type", 1); and Enabled compares whole lines against
            // it, so the spacing matters.
            return "user_pref(\"" + name + "\", " + value + ");";
        }

        private static string[] ProxyPrefs
        {
            // Type 1 is the manual proxy setting, and the port is read from the setting on each
            // call, so a changed Port shows up at the next Enable or Enabled.
            get
            {
                return new string[] {
                    Pref("network.proxy.type", "1"),
                    Pref("network.proxy.http", "\"127.0.0.1\""),
                    Pref("network.proxy.http_port", Port) };
            }
        }

        private static string[] Profiles()
        {
            // Every subdirectory counts as a profile, whether or not it holds a prefs.js; a
            // missing Profiles folder gives none.
            return Directory.Exists(ProfilesPath) ? Directory.GetDirectories(ProfilesPath) : new string[0];
        }

        public override bool Enable()
        {
            return Write(ProxyPrefs);
        }

        /// <summary>
        /// Sets the proxy type back to 0, no proxy.
        /// </summary>
        public override bool Disable()
        {
            return Write(new string[] { Pref("network.proxy.type", "0") });
        }

        public override bool Enabled()
        {
            string[] profiles = Profiles();
            foreach (string profile in profiles)
            {
                string prefsFile = Path.Combine(profile, "prefs.js");
                // One profile without prefs.js makes the whole answer false, although Write would
                // create that file.
                if (!File.Exists(prefsFile))
                    return false;
                List<string> lines = new List<string>(File.ReadAllLines(prefsFile));
                foreach (string pref in ProxyPrefs)
                {
                    if (!lines.Contains(pref))
                        return false;
                }
            }
            // With no profiles the loop never runs, and this keeps an absent Firefox from reading
            // as enabled.
            return profiles.Length > 0;
        }

        /// <summary>
        /// Replaces the given preferences in every profile; false where there is none.
        /// </summary>
        private bool Write(string[] prefs)
        {
            string[] profiles = Profiles();
            try
            {
                foreach (string profile in profiles)
                {
                    string prefsFile = Path.Combine(profile, "prefs.js");
                    List<string> lines = new List<string>(File.Exists(prefsFile) ? File.ReadAllLines(prefsFile) : new string[0]);
                    foreach (string pref in prefs)
                    {
                        // The key is the text up to and including the first comma, e.g.
                        // user_pref("network.proxy.type", so only the lines for that preference
                        // are removed before the new one is added.
                        string start = pref.Substring(0, pref.IndexOf(',') + 1);
                        lines.RemoveAll(line => line.StartsWith(start));
                        lines.Add(pref);
                    }
                    // A missing prefs.js is created here; an exception in any profile returns
                    // false, and the profiles already written stay changed.
                    File.WriteAllLines(prefsFile, lines.ToArray());
                }
            }
            catch (Exception)
            {
                return false;
            }
            return profiles.Length > 0;
        }
    }
}
