using System;

namespace AdsKiller.Engine.Browsers
{
    /// <summary>
    /// A browser whose HTTP proxy can be pointed at AdsKiller. Enable and Disable are false when
    /// the browser is not there or its settings could not be changed.
    /// </summary>
    public abstract class Browser
    {
        public abstract bool Enable();

        public abstract bool Disable();

        /// <summary>
        /// True while the browser's HTTP proxy is AdsKiller.
        /// </summary>
        public abstract bool Enabled();

        /// <summary>
        /// The proxy's port on 127.0.0.1, from the Port setting.
        /// </summary>
        protected static string Port
        {
            get { return Convert.ToInt32(Properties.Settings.Default["Port"]).ToString(); }
        }
    }
}
