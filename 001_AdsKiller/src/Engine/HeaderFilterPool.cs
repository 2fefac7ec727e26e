using System;
using System.Collections.Generic;

namespace AdsKiller.Engine
{
    /// <summary>
    /// Pool of filters url by website
    /// </summary>
    class HeaderFilterPool
    {
        // list of allow url sub string
        List<HeaderFilter> allowList = new List<HeaderFilter>();

        // list of block url sub string
        List<HeaderFilter> blockList = new List<HeaderFilter>();

        /// <summary>
        /// Empty or whitespace-only expressions are skipped and give false; a stored rule gives
        /// true.
        /// </summary>
        public bool Add(string expression, int id, bool allow)
        {
            expression = expression.Trim();

            if (expression == "")
                return false;

            if (allow)
                allowList.Add(new HeaderFilter(expression, id));
            else
                blockList.Add(new HeaderFilter(expression, id));
            return true;
        }

        /// <summary>
        /// Returns true only when a block rule matches and no allow rule matches. Allow rules are
        /// checked only after a block match, so they are never counted as hits on their own.
        /// </summary>
        public bool Check(string url)
        {
            bool block = false;

            try
            {
                // check url with all filters
                foreach (HeaderFilter filter in blockList)
                {
                    // The first matching block rule wins, so only that rule's hit counter is
                    // increased.
                    if (filter.Check(url))
                    {
                        block = true;
                        break;
                    }
                }

                // if it's block, then first check allow list
                if (block)
                {
                    foreach (HeaderFilter filter in allowList)
                    {
                        if (filter.Check(url))
                            return false;
                    }

                    return true;
                }
            }
            catch (Exception)
            {
            }

            // Any exception during matching leaves the url unblocked.
            return false;
        }
    }

    /// <summary>
    /// Class sortes allowed url paterns
    /// </summary>
    class HeaderFilter
    {
        string[] data;
        
        // filter id
        int id;

        public HeaderFilter(string expression, int id)
        {
            // A '*' becomes a gap of any length. For example, "ads*.gif" splits into "ads" and
            // ".gif".
            data = expression.Split('*');
            this.id = id;
        }

        public bool Check(string url)
        {
            int next = 0;

            foreach (string s in data)
            {
                // Each piece is searched for after the end of the previous match, so pieces never
                // overlap. An empty piece, from a leading or trailing '*', always matches.
                next = url.IndexOf(s, next);
                if (next == -1)
                    return false;
                next += s.Length;
            }

            // increase hit
            Filter.IncreaseHit(id);

            return true;
        }
    }
}
