/*
 * Holds the ad-blocking rules as rows of a DataSet table and removes matching HTML elements from
 * pages passing through the proxy. Rules come from an encoded XML file, a plain rule list or an
 * XML string, and ParseRules compiles the enabled rows into a DomainFilterPool that replaces the
 * live pool as a whole. Transform removes chunk-size lines from a page body, parses it with
 * HtmlAgilityPack and hands the tree to FilterNodes. FilterNodes asks the pool about every element
 * whose tag category is not exempted by the protection-level list, and BlockNode rewrites each
 * match and counts it per category. A per-domain whitelist and the counters are kept in
 * application settings, and a whitelisted domain skips Transform entirely.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using System.Data;
using HtmlAgilityPack;
using System.Net;

namespace AdsKiller.Engine
{
    /// <summary>
    /// All members are static, so the GUI and every proxy thread share one rule table, pool,
    /// whitelist, exemption list and counter set.
    /// </summary>
    public static class Filter
    {
        /// <summary>
        /// Coarse grouping of HTML tags, assigned through tags_categorys; a tag missing from that
        /// map counts as Other.
        /// </summary>
        public enum Category
        {
            TextBlock,
            DivBlock,
            Media,
            Script,
            Table,
            Links,
            Frames,
            Other
        }
        /// <summary>
        /// User-facing ad kinds; each Category maps to one or more of these, and blocking is
        /// switched on or off per FriendlyCategory.
        /// </summary>
        public enum FriendlyCategory
        {
            Banners,
            TextAds,
            Popups,
            RichMedia,
            Other
        }
        #region Fields
        
        /// <summary>
        /// Compiled form of the enabled rules, read by BlockHeaders and FilterNodes and swapped out
        /// whole by ParseRules.
        /// </summary>
        private static DomainFilterPool m_FilterPool = new DomainFilterPool();
        private static bool m_Enabled = true;
        /// <summary>
        /// Holds the "rule" table (id, body, pass, enabled, hits) and an empty "statistics" table;
        /// it also serves as the lock object for renumbering and hit counting.
        /// </summary>
        private static DataSet m_Data = new DataSet("rules");
        /// <summary>
        /// Set by ColumnChanged whenever a rule body changes and cleared at the end of ParseRules.
        /// </summary>
        private static bool RulesChanged = false;
        /// <summary>
        /// Each entry is stored as "1 domain" or "0 domain", the leading digit being the enabled
        /// flag; IsInWhitelist only matches "1" entries.
        /// </summary>
        private static List<String> whitelist = new List<String>();
        /// <summary>
        /// Keys are lowercase tag names, so lookups lowercase the node name first.
        /// </summary>
        private static Dictionary<String, Category> tags_categorys = new Dictionary<String, Category>();
        private static Dictionary<Category, List<FriendlyCategory>> friendly_categorys = new Dictionary<Category, List<FriendlyCategory>>();
        private static Dictionary<Category, Int32> statistics = new Dictionary<Category, Int32>();
        /// <summary>
        /// Holds the friendly categories exempt from blocking: a tag is filtered only while none of
        /// its friendly categories is in this list.
        /// </summary>
        private static List<FriendlyCategory> pl_whitelist = new List<FriendlyCategory>();

        /// <summary>
        /// Must be true, together with Enabled and the main form's filtSet, before BlockHeaders
        /// consults the pool.
        /// </summary>
        public static Boolean UseHeadBlock
        {
            get;
            set;
        }

        #endregion

        #region Parameters
        public static System.Data.DataSet Data
        {
            get
            {
                return m_Data;
            }
        }
        public static Dictionary<Category, Int32> Statistics
        {
            get
            {
                return statistics;
            }
        }
        public static Boolean Enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }
        #endregion

        #region Rule management

        /// <summary>
        /// Runs once before the first use of the class, so the table schema and category maps exist
        /// before any Load or Transform call.
        /// </summary>
        static Filter()
        {
            InitDataSet();
            InitCategorys();
        }
        /// <summary>
        /// Every column maps to an XML attribute, so each rule serializes as a single rule element.
        /// New rows default to pass=false, enabled=true and hits=0. The id column auto-increments
        /// and is unique and read-only everywhere except inside ParseRules.
        /// </summary>
        private static void InitDataSet()
        {
            m_Data.Tables.Add("rule");
            m_Data.Tables.Add("statistics");
            m_Data.Tables["rule"].Columns.Add("id", typeof(Int32));
            m_Data.Tables["rule"].Columns.Add("body", typeof(String));
            m_Data.Tables["rule"].Columns.Add("pass", typeof(Boolean));
            m_Data.Tables["rule"].Columns.Add("enabled", typeof(Boolean));
            m_Data.Tables["rule"].Columns.Add("hits", typeof(Int32));
            m_Data.Tables["rule"].Columns["id"].ColumnMapping = MappingType.Attribute;
            m_Data.Tables["rule"].Columns["body"].ColumnMapping = MappingType.Attribute;
            m_Data.Tables["rule"].Columns["pass"].ColumnMapping = MappingType.Attribute;
            m_Data.Tables["rule"].Columns["pass"].DefaultValue = false;
            m_Data.Tables["rule"].Columns["enabled"].ColumnMapping = MappingType.Attribute;
            m_Data.Tables["rule"].Columns["enabled"].DefaultValue = true;
            m_Data.Tables["rule"].Columns["hits"].ColumnMapping = MappingType.Attribute;
            m_Data.Tables["rule"].Columns["hits"].DefaultValue = 0;
            m_Data.Tables["rule"].Columns["id"].AutoIncrement = true;
            m_Data.Tables["rule"].Columns["id"].Unique = true;
            m_Data.Tables["rule"].Columns["id"].ReadOnly = true;
            // Only body edits raise RulesChanged (see ColumnChanged); toggling enabled or pass
            // does not.
            m_Data.Tables["rule"].ColumnChanged += ColumnChanged;
        }
        /// <summary>
        /// Tags not listed here, for example h1, fall into Other, whose only friendly category is
        /// Other.
        /// </summary>
        private static void InitCategorys()
        {
            tags_categorys["a"] = Category.Links;
            tags_categorys["div"] = Category.DivBlock;
            tags_categorys["script"] = Category.Script;
            tags_categorys["iframe"] = Category.Frames;
            tags_categorys["img"] = Category.Media;
            tags_categorys["embed"] = Category.Media;
            tags_categorys["object"] = Category.Media;
            tags_categorys["table"] = Category.Table;
            tags_categorys["tr"] = Category.Table;
            tags_categorys["td"] = Category.Table;
            tags_categorys["th"] = Category.Table;
            tags_categorys["ul"] = Category.Table;
            tags_categorys["li"] = Category.Table;
            tags_categorys["ol"] = Category.Table;
            tags_categorys["p"] = Category.TextBlock;
            tags_categorys["center"] = Category.TextBlock;
            tags_categorys["font"] = Category.TextBlock;
            tags_categorys["span"] = Category.TextBlock;
            // Starting every category at zero means SaveStatistics writes a line for each of the
            // eight, even one with no blocks.
            statistics[Category.TextBlock] = 0;
            statistics[Category.DivBlock] = 0;
            statistics[Category.Frames] = 0;
            statistics[Category.Links] = 0;
            statistics[Category.Media] = 0;
            statistics[Category.Other] = 0;
            statistics[Category.Script] = 0;
            statistics[Category.Table] = 0;

            // Example: a div maps to DivBlock, so it is filtered only while both Banners and
            // TextAds are absent from pl_whitelist.
            friendly_categorys[Category.DivBlock] = new List<FriendlyCategory>();
            friendly_categorys[Category.Frames] = new List<FriendlyCategory>();
            friendly_categorys[Category.Links] = new List<FriendlyCategory>();
            friendly_categorys[Category.Media] = new List<FriendlyCategory>();
            friendly_categorys[Category.Other] = new List<FriendlyCategory>();
            friendly_categorys[Category.Script] = new List<FriendlyCategory>();
            friendly_categorys[Category.Table] = new List<FriendlyCategory>();
            friendly_categorys[Category.TextBlock] = new List<FriendlyCategory>();
            friendly_categorys[Category.DivBlock].Add(FriendlyCategory.Banners);
            friendly_categorys[Category.DivBlock].Add(FriendlyCategory.TextAds);
            friendly_categorys[Category.Frames].Add(FriendlyCategory.Banners);
            friendly_categorys[Category.Links].Add(FriendlyCategory.Popups);
            friendly_categorys[Category.Media].Add(FriendlyCategory.Banners);
            friendly_categorys[Category.Media].Add(FriendlyCategory.RichMedia);
            friendly_categorys[Category.Other].Add(FriendlyCategory.Other);
            friendly_categorys[Category.Script].Add(FriendlyCategory.Popups);
            friendly_categorys[Category.Script].Add(FriendlyCategory.RichMedia);
            friendly_categorys[Category.Table].Add(FriendlyCategory.Other);
            friendly_categorys[Category.TextBlock].Add(FriendlyCategory.TextAds);

            // All five kinds start exempt, so nothing is filtered until SetProtectionLevelProperty
            // switches a kind to blocking.
            pl_whitelist.Add(FriendlyCategory.Banners);
            pl_whitelist.Add(FriendlyCategory.Other);
            pl_whitelist.Add(FriendlyCategory.Popups);
            pl_whitelist.Add(FriendlyCategory.RichMedia);
            pl_whitelist.Add(FriendlyCategory.TextAds);

        }
        /// <summary>
        /// Marks the rules as edited when a body value changes in the rule table.
        /// </summary>
        private static void ColumnChanged(Object obj, DataColumnChangeEventArgs args)
        {
            if (args.Column.ColumnName == "body") 
                RulesChanged = true;
        }

        /// <summary>
        /// Renumbers every row 0, 1, 2… in table order, so the id handed to the pool for a rule
        /// matches the row IncreaseHit later finds. Disabled rows get an id but are not compiled.
        /// An exception on one row is traced, and the loop moves on to the next row.
        /// </summary>
        public static void ParseRules()
        {
            DataRowCollection rows;
            // The new pool is filled aside and published whole at the end, so the proxy threads
            // keep filtering with the old one meanwhile; m_Data, never replaced, is the lock.
            lock (m_Data)
            {
                rows = m_Data.Tables["rule"].Rows;
                List<DataRow> toRemove = new List<DataRow>();

                if (rows == null)
                    return;
                DomainFilterPool pool = new DomainFilterPool();
                Int32 counter = 0;
                // The unique and read-only constraints are lifted only for the renumbering.
                // Otherwise giving a row an id another row still holds would throw. They are
                // restored before the lock is released.
                m_Data.Tables["rule"].Columns["id"].ReadOnly = false;
                m_Data.Tables["rule"].Columns["id"].Unique = false;
                foreach (DataRow row in rows)
                {
                    row["id"] = counter;
                    counter++;
                    if ((Boolean)row["enabled"])
                    {
                        try
                        {
                            Boolean pass = (Boolean)row["pass"];
                            if (pass)
                                if (!row["body"].ToString().StartsWith("@@"))
                                    row["body"] = "@@" + row["body"].ToString();
                            Boolean result = pool.Add(row["body"].ToString(), (Int32)row["id"]);
                            // Rules the pool rejects are collected rather than deleted on the
                            // spot, because changing Rows while enumerating it throws.
                            if (!result)
                                toRemove.Add(row);
                        }
                        catch(Exception ex) 
                        { 
                            System.Diagnostics.Trace.WriteLine("PARSE RULES, EXCEPTION: " + ex.Message);  
                        }
                    }
                }
                foreach (var row in toRemove)
                    row.Delete();
                // A single reference assignment publishes the finished pool.
                m_FilterPool = pool;
                m_Data.Tables["rule"].Columns["id"].ReadOnly = true;
                m_Data.Tables["rule"].Columns["id"].Unique = true;
                System.Diagnostics.Trace.WriteLine("Rules parsing finished");
                RulesChanged = false;
            }
        }
        /// <summary>
        /// Zeroes the hit counter of every row, enabled or not.
        /// </summary>
        public static void ResetHits()
        {
            DataRowCollection rows = m_Data.Tables["rule"].Rows;

            if (rows == null)
                return;

            foreach (DataRow row in rows)
                row["hits"] = 0;
        }
        /// <summary>
        /// Finds the row through a DataTable.Select filter on its current id and treats a DBNull
        /// count as zero before adding one. Any exception, such as no row having that id, is
        /// swallowed, so the caller never sees it.
        /// </summary>
        public static void IncreaseHit(int id)
        {
            // Proxy threads count hits while ParseRules may be renumbering the rows.
            lock (m_Data)
            {
                try
                {
                    var row = m_Data.Tables["rule"].Select("id = " + id);
                    if (row[0]["hits"].GetType() == typeof(System.DBNull))
                        row[0]["hits"] = 0;
                    if (row != null)
                        row[0]["hits"] = Convert.ToInt32(row[0]["hits"]) + 1;
                    System.Diagnostics.Trace.WriteLine("Increased rule: " + row[0]["body"]);
                }
                catch { }
            }
        }
        /// <summary>
        /// Creates the counter on first use, so a category missing after LoadStatistics or a reset
        /// does not throw.
        /// </summary>
        private static void IncreaseStat(Category cat)
        {
            if (!statistics.ContainsKey(cat))
                statistics[cat] = 0;
            statistics[cat]++;
        }

        /// <summary>
        /// Reads the copy under Engine.AppPath and seeds it on first run from the Rules.xml beside
        /// the executable. File.Copy throws if that shipped file is also missing.
        /// </summary>
        public static Boolean Load()
        {
            String filename = Engine.AppPath + @"\Rules.xml";

            if (!File.Exists(filename))
            {
                File.Copy(Application.StartupPath + @"\Rules.xml", filename);
            }

            return Filter.Load(filename);
        }
        /// <summary>
        /// Clears every table first, so a load replaces rows instead of adding to them. A missing
        /// path leaves the tables empty and returns false.
        /// </summary>
        public static Boolean Load(String path)
        {
            m_Data.Clear();

            if (!File.Exists(path))
            {
                System.Diagnostics.Trace.TraceError(String.Format("Blacklist file {0} does not exist", path));
                return false;
            }
            // The extension test is case-sensitive, so a name ending in ".XML" goes to LoadABP.
            if (Regex.IsMatch(path, @".*\.xml$")) 
                return LoadXML(path);
            // This branch only fills the table; the live pool keeps the old rules until ParseRules
            // is called.
            return LoadABP(path);
        }
        /// <summary>
        /// Expects XML text in the DataSet's own format, and ReadXml adds the rows to the existing
        /// tables. The pool is not rebuilt here.
        /// </summary>
        public static Boolean LoadFromString(String rules)
        {
            Stream stream = new MemoryStream();
            Byte[] data = Utils.BytesFromString(rules);
            stream.Write(data, 0, data.Length);
            stream.Seek(0, SeekOrigin.Begin);
            m_Data.ReadXml(stream);
            return true;
        }
        /// <summary>
        /// The file holds Base64 text. Each decoded byte is XORed with 66, the same transform Save
        /// applies, which yields DataSet XML. A read or decode error is only traced; the method
        /// then compiles whatever rows exist and returns true.
        /// </summary>
        private static Boolean LoadXML(String path)
        {
            try
            {
                String xmlData;
                try
                {
                    xmlData = File.ReadAllText(path);
                    Byte[] data = Convert.FromBase64String(xmlData);

                    // XOR is its own inverse, so this loop undoes Save's: 0x3C ^ 0x42 = 0x7E, and
                    // 0x7E ^ 0x42 = 0x3C.
                    for (int i = 0; i < data.Length; i++)
                        data[i] = (Byte)(data[i] ^ 66);

                    xmlData = Utils.StringFromBytes(data, data.Length);
                   
                    LoadFromString(xmlData);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine(e.Message);
                }
            }
            catch
            {
                File.Move(path, path + "_fail");
                return false;
            }
            ParseRules();
            return true;
        }
        /// <summary>
        /// Takes one rule per line and skips blank lines and lines whose first character is '!' or
        /// '['. Lines with leading whitespace are kept untrimmed. "@@" lines keep pass=false,
        /// because the prefix already sits in the body the pool reads.
        /// </summary>
        private static Boolean LoadABP(String path)
        {
            TextReader reader = new StreamReader(path);
            try
            {
                String line;
                DataTable tbl = m_Data.Tables["rule"];
                for (line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    if ((line.Trim() != "") && (line[0] != '!') && (line[0] != '['))
                    {
                        var row = tbl.NewRow();
                        row["body"] = line;
                        row["pass"] = false;
                        row["enabled"] = true;
                        tbl.Rows.Add(row);
                    }
                }
                reader.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the encoded XML form to the same AppPath file that Load() reads.
        /// </summary>
        public static Boolean Save()
        {
            return Save(Engine.AppPath + @"\Rules.xml", true);
        }
        public static Boolean Save(Boolean AsXml)
        {
            String path = @"\Rules.xml";
            return Save(path, AsXml);
        }
        /// <summary>
        /// The XML branch serializes the whole DataSet, including hit counts and disabled rules. It
        /// then XORs each byte with 66 and Base64-encodes the result, the exact reverse of LoadXML.
        /// </summary>
        public static Boolean Save(String path, Boolean AsXml)
        {
            if (AsXml)
            {
                try
                {
                    m_Data.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
                    Stream stream = new MemoryStream();
                    m_Data.WriteXml(stream);
                    Byte[] data = new Byte[stream.Length];
                    stream.Seek(0, SeekOrigin.Begin);
                    stream.Read(data, 0, data.Length);
                    for (int i = 0; i < data.Length; i++)
                        data[i] = (Byte)(data[i] ^ 66);
                    String xmlData = Convert.ToBase64String(data);
                    File.WriteAllText(path, xmlData);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                // The plain-list branch writes only enabled rule bodies, so pass rules keep their
                // "@@" prefix while disabled rules are dropped.
                try
                {
                    // Leaves an empty file at the path before the writer opens it.
                    if (!File.Exists(path))
                        File.Create(path).Close();
                    else
                    {
                        File.Delete(path);
                        File.Create(path).Close();
                    }
                    using (TextWriter writer = new StreamWriter(path, false))
                    {
                        foreach (DataRow row in m_Data.Tables["rule"].Rows)
                        {
                            if ((Boolean)row["enabled"])
                                writer.WriteLine(row["body"].ToString());
                        }
                    }
                }
                catch
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Each stored entry is "&lt;flag&gt; &lt;domain&gt;": character 0 is the flag, and
        /// Substring(2) is the domain. Entries pass through AddToWhitelist, which normalizes them
        /// and removes duplicates. An empty entry or a missing setting throws; the exception is
        /// caught, false is returned, and the entries read so far stay loaded.
        /// </summary>
        public static Boolean LoadWhitelist()
        {
            whitelist.Clear();
            try
            {
                System.Collections.Specialized.StringCollection wl = (System.Collections.Specialized.StringCollection)AdsKiller.Properties.Settings.Default["Whitelist"];
                foreach (String wlitem in wl)
                {
                    if (wlitem[0] == '1')
                        AddToWhitelist(wlitem.Substring(2), true);
                    else
                        AddToWhitelist(wlitem.Substring(2), false);
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Failed to load whitelist");
                return false;
            }
        }
        /// <summary>
        /// Copies the entries verbatim with their flag prefixes, so LoadWhitelist can read them
        /// back.
        /// </summary>
        public static Boolean SaveWhitelist()
        {
            try
            {
                System.Collections.Specialized.StringCollection wl = new System.Collections.Specialized.StringCollection();
                foreach (String wlitem in whitelist)
                {
                    wl.Add(wlitem);
                }
                AdsKiller.Properties.Settings.Default["Whitelist"] = wl;
                AdsKiller.Properties.Settings.Default.Save();
                return true;
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Failed to save whitelist");
                return false;
            }
        }

        /// <summary>
        /// Each entry is "Name count", for example "Media 12". An unknown name is counted as Other
        /// and overwrites Other's value. A null entry stops the loop. An entry without a count
        /// throws and returns false, keeping the entries read before it.
        /// </summary>
        public static Boolean LoadStatistics()
        {
            try
            {
                System.Collections.Specialized.StringCollection stat = (System.Collections.Specialized.StringCollection)AdsKiller.Properties.Settings.Default["Statistics"];
                foreach (String wlitem in stat)
                {
                    if (wlitem == null)
                        break;
                    String wltype = wlitem.Split(' ')[0];
                    Category c = Category.Other;
                    switch (wltype)
                    {
                        case "TextBlock":
                            c = Category.TextBlock;
                            break;
                        case "DivBlock":
                            c = Category.DivBlock;
                            break;
                        case "Frames":
                            c = Category.Frames;
                            break;
                        case "Links":
                            c = Category.Links;
                            break;
                        case "Media":
                            c = Category.Media;
                            break;
                        case "Other":
                            c = Category.Other;
                            break;
                        case "Script":
                            c = Category.Script;
                            break;
                        case "Table":
                            c = Category.Table;
                            break;
                        default:
                            break;
                    }
                    Int32 wlcount = Convert.ToInt32(wlitem.Split(' ')[1]);
                    statistics[c] = wlcount;
                }
                return true;
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Failed to load statistics");
                return false;
            }
        }
        /// <summary>
        /// Writes one "Category count" line per key, the format LoadStatistics splits on the space.
        /// </summary>
        public static Boolean SaveStatistics()
        {
            try
            {
                System.Collections.Specialized.StringCollection stat = new System.Collections.Specialized.StringCollection();
                foreach (Category c in statistics.Keys)
                {
                    stat.Add(c.ToString() + " " + statistics[c].ToString());
                }
                AdsKiller.Properties.Settings.Default["Statistics"] = stat;
                AdsKiller.Properties.Settings.Default.Save();
                return true;
            }
            catch
            {
                System.Diagnostics.Trace.WriteLine("Failed to save statistics");
                return false;
            }
        }
        /// <summary>
        /// Re-adds all eight keys at zero after clearing, so every category keeps an entry for
        /// SaveStatistics.
        /// </summary>
        public static void ResetStatistics()
        {
            statistics.Clear();
            statistics[Category.TextBlock] = 0;
            statistics[Category.DivBlock] = 0;
            statistics[Category.Frames] = 0;
            statistics[Category.Links] = 0;
            statistics[Category.Media] = 0;
            statistics[Category.Other] = 0;
            statistics[Category.Script] = 0;
            statistics[Category.Table] = 0;
        }

        /// <summary>
        /// Empties only the rule table; the live pool keeps filtering until ParseRules runs.
        /// </summary>
        public static void Clear()
        {
            m_Data.Tables["rule"].Clear();
        }
        /// <summary>
        /// Returns true when the kind is exempt, the opposite sense of Set's block argument:
        /// Set(cat, true) makes this return false.
        /// </summary>
        public static Boolean GetProtectionLevelProperty(FriendlyCategory cat)
        {
            return pl_whitelist.Contains(cat);
        }
        public static void SetProtectionLevelProperty(FriendlyCategory cat, Boolean block)
        {
            if (block)
            {
                if (pl_whitelist.Contains(cat))
                    pl_whitelist.Remove(cat);
            }
            else
            {
                if (!pl_whitelist.Contains(cat))
                    pl_whitelist.Add(cat);
            }
        }
        /// <summary>
        /// Returns false for any URL containing "logo" (case-sensitive) and true for every other
        /// URL.
        /// </summary>
        public static Boolean CheckURL(String url)
        {
            if((url.IndexOf("logo") != -1))
                return false;
            return true;
        }
        public static void AddToWhitelist(String domain, Boolean enabled)
        {
            domain = domain.Replace("http://", "");
            domain = domain.Replace("www.", ".");

            if (domain.StartsWith("."))
                domain = domain.Substring(1);
                    
            if (whitelist.Contains("0 " + domain))
                whitelist.Remove("0 " + domain);

            if (whitelist.Contains("1 " + domain))
                whitelist.Remove("1 " + domain);

            whitelist.Add(Convert.ToInt32(enabled).ToString() + " " + domain);
        }
        /// <summary>
        /// Does no normalizing, so the caller must pass the stored domain form, or a full "0 …"/"1
        /// …" entry, which the third test removes.
        /// </summary>
        public static void DeleteFromWhitelist(String domain)
        {
            if (whitelist.Contains("0 " + domain))
                whitelist.Remove("0 " + domain);
            if (whitelist.Contains("1 " + domain))
                whitelist.Remove("1 " + domain);
            if (whitelist.Contains(domain))
                whitelist.Remove(domain);
        }
        public static Boolean IsInWhitelist(String domain)
        {
            domain = domain.Replace("www.", ".");
            if (whitelist.Contains("1 " + domain))
                return true;
            return false;
        }
        /// <summary>
        /// Returns the live list, so changes made through it take effect on the next Transform
        /// without any Save.
        /// </summary>
        public static List<String> Whitelist
        {
            get
            {
                return whitelist;
            }
        }
        #endregion

        #region Filtering
        public static Boolean BlockHeaders(HttpListenerRequest Request)
        {
            return BlockHeaders(Request.RawUrl);
        }
        /// <summary>
        /// Checks the request URL against the pool only when filtering, header blocking and the
        /// main form's filtSet are all on.
        /// </summary>
        public static Boolean BlockHeaders(String Request)
        {
            if(!m_Enabled || !UseHeadBlock || !AdsKiller.GUI.mainForm.Instance.filtSet)
                return false;
            return m_FilterPool.FilterByHeader(Request);
        }
        /// <summary>
        /// Returns true only if the body differs from the input. The comparison is against the text
        /// before chunk lines were removed, so removing them or repairing a charset alone also
        /// returns true. html is modified in place through ref, even on paths that return false
        /// after the clean-up.
        /// </summary>
        public static Boolean Transform(HttpHeaders headers, ref String html)
        {
            if (!m_Enabled || !AdsKiller.GUI.mainForm.Instance.filtSet)
                return false;
            String domain = headers.Domain;
            String canonicalDomain = domain;
            if (domain.StartsWith("www."))
                canonicalDomain = canonicalDomain.Substring(4);
            if (IsInWhitelist(canonicalDomain))
                return false;
            String original = html;
            // Wraps the body in CRLFs so the first line can match too. It then drops every line
            // made of only 2–4 hex digits, such as "\r\n1f4\r\n" for a 500-byte chunk. A content
            // line like "ff" is removed as well.
            html = Regex.Replace("\r\n" + html.Trim() + "\r\n", "\r\n[0-9a-fA-F]{2,4}\r\n", "", RegexOptions.None);
            // Removes the terminating zero-length chunk marker.
            html = Regex.Replace(html, "\r\n0\r\n", "", RegexOptions.None);
            // A body that starts with '{' and ends with '}' is taken for JSON and skips parsing.
            if ((html.Trim().StartsWith("{") & html.Trim().EndsWith("}")))
                return false;
            try
            {
                html = RepairEncodings(html);
                // With auto-close, nested-tag fixing and syntax checks off, the parser leaves the
                // markup as it found it, so untouched parts serialize close to the input.
                HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
                document.OptionAutoCloseOnEnd = false;
                document.OptionFixNestedTags = false;
                document.OptionCheckSyntax = false;
                document.LoadHtml(html);
                HtmlNodeCollection nodes = document.DocumentNode.ChildNodes;
                FilterNodes(nodes, domain);
                // Serializing the document node emits the whole tree, including every rewritten
                // node.
                html = document.DocumentNode.OuterHtml;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.TraceError("Parse error" + e.Message);
            }

            if (original.Equals(html))
                return false;
            return true;
        }

        /// <summary>
        /// Walks the tree depth-first. A blocked node's children are not visited, because BlockNode
        /// replaces them. An exempt or non-matching node is not removed, but its children are still
        /// checked, so an iframe inside an exempt table can still be blocked.
        /// </summary>
        private static void FilterNodes(HtmlNodeCollection nodes, String domain)
        {
            foreach (HtmlNode node in nodes)
            {
                if (node == null)
                    continue;
                if (NodeMustBeFiltered(node.Name))
                {
                    Boolean matches = m_FilterPool.Filter(node, domain);
                    if (matches)
                    {
                        BlockNode(node);
                    }
                    else
                    {
                        if (node.HasChildNodes)
                            FilterNodes(node.ChildNodes, domain);
                    }
                }
                else
                {
                    if (node.HasChildNodes)
                        FilterNodes(node.ChildNodes, domain);
                }
            }
        }
        /// <summary>
        /// Example: "IMG" lowercases to Media, whose kinds are Banners and RichMedia; the tag is
        /// filtered only if neither is exempt. One exempt kind is enough to skip it.
        /// </summary>
        private static Boolean NodeMustBeFiltered(String tag)
        {
            Category cat = Category.Other;
            if (tags_categorys.ContainsKey(tag.ToLower()))
                cat = tags_categorys[tag.ToLower()];
            foreach (FriendlyCategory fc in friendly_categorys[cat])
            {
                if (pl_whitelist.Contains(fc))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Counts the block under the tag's category, then turns the element into a div with no
        /// attributes. Removing the attributes drops src, href, style and id, so a blocked img or
        /// script loads nothing. The content becomes either a bordered notice with the days left
        /// and a purchase link, or nothing.
        /// </summary>
        private static void BlockNode(HtmlNode node)
        {
            System.Diagnostics.Trace.WriteLine("Blocked node:" + node.Name);
            Category cat = Category.Other;
            if (tags_categorys.ContainsKey(node.Name.ToLower()))
                cat = tags_categorys[node.Name.ToLower()];
            IncreaseStat(cat);

            node.Name = "div";
            if (AdsKiller.GUI.mainForm.Instance.frameSet)
                node.InnerHtml = String.Format("<p style='border:2px solid red;'>Blocked By Ads Killer<br><small>This is a trial version with {0} days left. To remove this text <a href='" + Engine.BuyUrl + "'>buy now</a>!</small></p>", AdsKiller.GUI.mainForm.Instance.DaysCount);
            else
                node.InnerHtml = "";
            node.Attributes.RemoveAll();
        }
        /// <summary>
        /// Rewrites nonstandard charset names in quoted attribute values into standard spellings,
        /// for example charset="UTF8" to charset="utf-8"; the matching ignores case. Unquoted
        /// values such as "text/html; charset=utf8" are left unchanged.
        /// </summary>
        private static String RepairEncodings(String html)
        {
            html = Regex.Replace(html, "charset=\"utf8\"", "charset=\"utf-8\"", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset='utf8'", "charset='utf-8'", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset=\"utf7\"", "charset=\"utf-7\"", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset='utf7'", "charset='utf-7'", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset=\"cp-1251\"", "charset=\"cp1251\"", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset='cp-1251'", "charset='cp1251'", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset=\"cp 1251\"", "charset=\"cp1251\"", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset='cp 1251'", "charset='cp1251'", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset=\"koi8r\"", "charset=\"koi8-r\"", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset='koi8r'", "charset='koi8-r'", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset=\"koi8u\"", "charset=\"koi8-u\"", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, "charset='koi8u'", "charset='koi8-u'", RegexOptions.IgnoreCase);
            return html;
        }
        #endregion
    }
}
