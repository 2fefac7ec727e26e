using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using HtmlAgilityPack;

namespace AdsKiller.Engine
{
    /// <summary>
    /// The parsed rules, in Adblock Plus list syntax. Element rules ("[domains]##selector") are
    /// matched against page elements; every other line is a URL rule for HeaderFilterPool.
    /// </summary>
    class DomainFilterPool
    {
        private HeaderFilterPool headerPool = new HeaderFilterPool();
        private List<ElementRule> elementRules = new List<ElementRule>();

        /// <summary>
        /// True when the rule is taken; false for a rule this pool can't use, such as a regular
        /// expression or an unsupported selector.
        /// </summary>
        public bool Add(string body, int id)
        {
            body = body.Trim();
            int separator = body.IndexOf("##");
            if (separator != -1)
            {
                ElementRule rule = ElementRule.Parse(body.Substring(0, separator), body.Substring(separator + 2), id);
                if (rule == null)
                    return false;
                elementRules.Add(rule);
                return true;
            }

            bool allow = body.StartsWith("@@");
            if (allow)
                body = body.Substring(2);
            int options = body.IndexOf('$');
            if (options != -1)
                body = body.Substring(0, options);
            if (body.Length > 1 && body.StartsWith("/") && body.EndsWith("/"))
                return false;
            // The anchors and the separator mark are dropped, leaving the '*' pattern that
            // HeaderFilter matches.
            body = body.Trim('|').Replace("^", "");
            return headerPool.Add(body, id, allow);
        }

        public bool FilterByHeader(string url)
        {
            return headerPool.Check(url);
        }

        /// <summary>
        /// True when an element rule for the domain matches the node; the rule's hit is counted.
        /// </summary>
        public bool Filter(HtmlNode node, string domain)
        {
            if (node.NodeType != HtmlNodeType.Element)
                return false;
            domain = domain.ToLower();
            foreach (ElementRule rule in elementRules)
            {
                if (rule.AppliesTo(domain) && rule.Matches(node))
                {
                    AdsKiller.Engine.Filter.IncreaseHit(rule.Id);
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// One element rule: the domains it is limited to or kept from ("~"), and a selector of a tag,
    /// #id, .class and [attr], [attr=v], [attr^=v], [attr$=v], [attr*=v] parts on one element.
    /// </summary>
    class ElementRule
    {
        private static readonly Regex TagPart = new Regex(@"^[a-zA-Z][\w-]*");
        private static readonly Regex SelectorPart = new Regex(@"\G(?:#(?<id>[\w-]+)|\.(?<class>[\w-]+)|\[(?<attr>[\w-]+)(?:(?<op>[\^$*]?=)(?:""(?<value>[^""]*)""|'(?<value>[^']*)'|(?<value>[^\]""']*)))?\])");

        private Dictionary<string, bool> domains = new Dictionary<string, bool>();
        private bool anyDomain = true;
        private string tag;
        private List<Match> parts = new List<Match>();

        public int Id { get; private set; }

        /// <summary>
        /// Null when the selector is beyond the forms above.
        /// </summary>
        public static ElementRule Parse(string domainList, string selector, int id)
        {
            ElementRule rule = new ElementRule();
            rule.Id = id;
            foreach (string entry in domainList.ToLower().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                bool excluded = entry.Trim().StartsWith("~");
                rule.domains[entry.Trim().TrimStart('~')] = !excluded;
                if (!excluded)
                    rule.anyDomain = false;
            }

            selector = selector.Trim();
            int position = 0;
            Match tag = TagPart.Match(selector);
            if (tag.Success)
            {
                rule.tag = tag.Value;
                position = tag.Length;
            }
            for (Match part = SelectorPart.Match(selector, position); part.Success && part.Length > 0; part = SelectorPart.Match(selector, position))
            {
                rule.parts.Add(part);
                position += part.Length;
            }
            if (position == 0 || position != selector.Length)
                return null;
            return rule;
        }

        /// <summary>
        /// The nearest listed domain, the site itself or one of its parents, decides; a site
        /// none of them names is covered only by a rule that lists no domain of its own.
        /// </summary>
        public bool AppliesTo(string domain)
        {
            for (string current = domain; current.Length > 0; )
            {
                bool included;
                if (domains.TryGetValue(current, out included))
                    return included;
                int dot = current.IndexOf('.');
                current = dot == -1 ? "" : current.Substring(dot + 1);
            }
            return anyDomain;
        }

        public bool Matches(HtmlNode node)
        {
            if (tag != null && !String.Equals(node.Name, tag, StringComparison.OrdinalIgnoreCase))
                return false;
            foreach (Match part in parts)
            {
                if (part.Groups["id"].Success && node.GetAttributeValue("id", null) != part.Groups["id"].Value)
                    return false;
                if (part.Groups["class"].Success && Array.IndexOf(node.GetAttributeValue("class", "").Split(' ', '\t', '\r', '\n'), part.Groups["class"].Value) == -1)
                    return false;
                if (part.Groups["attr"].Success && !AttributeMatches(node.GetAttributeValue(part.Groups["attr"].Value, null), part.Groups["op"].Value, part.Groups["value"].Value))
                    return false;
            }
            return true;
        }

        private static bool AttributeMatches(string actual, string op, string expected)
        {
            if (actual == null)
                return false;
            switch (op)
            {
                case "=": return actual == expected;
                case "^=": return actual.StartsWith(expected, StringComparison.Ordinal);
                case "$=": return actual.EndsWith(expected, StringComparison.Ordinal);
                case "*=": return actual.Contains(expected);
                default: return true;
            }
        }
    }
}
