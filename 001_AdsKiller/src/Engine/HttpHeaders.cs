using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace AdsKiller.Engine
{
    /// <summary>
    /// A response head: the status line and its fields, in the order they came.
    /// </summary>
    public class HttpHeaders
    {
        private string statusLine;
        private List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        public HttpHeaders(string head)
        {
            string[] lines = head.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            statusLine = lines.Length > 0 ? lines[0] : "";
            for (int i = 1; i < lines.Length; i++)
            {
                int colon = lines[i].IndexOf(':');
                if (colon > 0)
                    fields.Add(new KeyValuePair<string, string>(lines[i].Substring(0, colon).Trim(), lines[i].Substring(colon + 1).Trim()));
            }
            Domain = "";
        }

        /// <summary>
        /// The field's value, whatever the case of its name; "" when it is absent.
        /// </summary>
        public string GetHeader(string name)
        {
            foreach (KeyValuePair<string, string> field in fields)
            {
                if (String.Equals(field.Key, name, StringComparison.OrdinalIgnoreCase))
                    return field.Value;
            }
            return "";
        }

        public void Remove(string name)
        {
            fields.RemoveAll(field => String.Equals(field.Key, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The head as it is sent: status line, fields and the blank line that ends it.
        /// </summary>
        public byte[] ToBytes()
        {
            StringBuilder head = new StringBuilder(statusLine + "\r\n");
            foreach (KeyValuePair<string, string> field in fields)
                head.Append(field.Key + ": " + field.Value + "\r\n");
            head.Append("\r\n");
            return Utils.BytesFromString(head.ToString());
        }

        /// <summary>
        /// The site the response came from.
        /// </summary>
        public string Domain { get; set; }

        public string ContentType
        {
            get { return GetHeader("Content-Type"); }
        }

        public bool IsHtml
        {
            get { return ContentType.ToLower().Contains("text/html"); }
        }

        /// <summary>
        /// The Content-Type's charset parameter; "" when it has none.
        /// </summary>
        public string CharSet
        {
            get
            {
                Match charset = Regex.Match(ContentType, "charset\\s*=\\s*[\"']?([^\"';\\s]+)", RegexOptions.IgnoreCase);
                return charset.Success ? charset.Groups[1].Value : "";
            }
        }
    }
}
