using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

using AdsKiller.Engine;

namespace AdsKiller.Proxy
{
    /// <summary>
    /// Reads one server response for a task. Bytes are kept in a header buffer until the header end
    /// is found, then the state switches to either buffering the whole HTML page or relaying each
    /// chunk to the client as it arrives.
    /// </summary>
    class HostConnection : Connection
    {
        public HostConnection(Socket ASocket, Task ATask) : base(ASocket, ATask)
        {
            CurState = EContentState.Unknown;
        }

        public bool ReceiveData()
        {
            try
            {
                // Reset first so that a finished load, which skips Receive, is handled as an empty
                // chunk by the state handlers.
                DataSize = 0;

                if (!IsLoadFinished())    
                    Receive();
                
                switch (CurState)
                {
                    case EContentState.Unknown:
                        return ReceiveUnknown();
                        
                    case EContentState.Filtered:
                        // filtering algo: first we load all the content, then the whole content uploaded to client.
                        // maybe it is bad (need a lot of memory), but it's a simple way.
                        return ReceiveFiltered();

                     case EContentState.Other:
                        return ReceiveOther();
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure closes the whole task and reports false, so the caller should stop
                // using this connection.
                AddLog("ReceiveData: " + ex.Message);
                TaskClose();
                return false;
            }
        }

        // received binary or other content, now send
        bool ReceiveOther()
        {
            // A chunk of zero bytes means the server closed the stream, which ends a response that
            // has no Content-Length.
            LoadedSize += DataSize;

            // file is finished, close connection
            if (DataSize <= 0)
            {
                CurState = EContentState.Finished;
                return true;
            }

            try
            {
                // sending to client own information
                task.Client.Send(Data, DataSize);
            }
            catch (Exception ex)
            {
                AddLog("ReceiveOther: " + ex.Message);
                TaskClose();
                return false;
            }
            
            return true;
        }

        // collect html content
        bool ReceiveFiltered()
        {
            LoadedSize += DataSize;

            // copy content data
            HtmlContent.Write(Data, 0, DataSize);

            // file is finished, close connection after sending the data
            if (IsLoadFinished())
            {
                // The page is sent only after the last byte has arrived, so memory use grows with
                // the size of the page.
                PreTranslateFiltered();

                try
                {
                    // GetBuffer can return a buffer longer than the written data, so only Length
                    // bytes are sent.
                    task.Client.Send(HtmlContent.GetBuffer(), (int)HtmlContent.Length);
                }
                catch (Exception ex)
                {
                    AddLog("ReceiveFiltered: " + ex.Message);
                    TaskClose();
                    return false;
                }
                // Finished makes later calls fall through the switch and return true without doing
                // anything.
                CurState = EContentState.Finished;
            }

            return true;
        }

        MemoryStream FullContent = new MemoryStream();

        /// <summary>
        /// MemoryStream, that hold all html page data, that tranfer from server to client
        /// </summary>
        MemoryStream HtmlContent = new MemoryStream();

        /// <summary>
        /// translate all whole html page, and remove ads from page
        /// </summary>
        void PreTranslateFiltered()
        {
            // Only used to trace how long filtering took.
            DateTime dt = DateTime.Now;

            // Rewind so the reader decodes from the first byte of the body.
            HtmlContent.Position = 0;

            Encoding enc = GetPageEncoding();

            // load content as html text
            string html = new StreamReader(HtmlContent, enc).ReadToEnd();

            // ansi - cp1251
            // utf8 - cp65001

            // Filter.Transform is given the parsed header so that rules can depend on the domain
            // and the content type.
            bool changed = Filter.Transform(this.Head, ref html);

            // remove headers
            html = html.Substring(2, html.Length - 4);

            // When nothing changed, the original bytes are sent unchanged, which avoids a decode
            // and re-encode round trip.
            if (changed)
            {
                // A new stream is used because the rewritten text may encode to a different number
                // of bytes than the original.
                HtmlContent = new MemoryStream();
                StreamWriter sw = new StreamWriter(HtmlContent, enc);

                sw.Write(html);
                sw.Flush();
            }

            TimeSpan delta = DateTime.Now - dt;
            System.Diagnostics.Trace.WriteLine(
                "\n\n\n FILTERING TIME:" + delta.Seconds + "s " + delta.Milliseconds + "ms On:" + 
                task.Client.RequestedPath + "\n\n\n");
        }


        /// <summary>
        /// html content load is complete
        /// </summary>
        bool IsLoadFinished()
        {
            // The load counts as finished when the last read returned nothing, or when a known
            // length has been fully read. For example, TotalSize 5000 and LoadedSize 5000 ends the
            // load without waiting for the socket to close.
            return (LastDataSize == 0) || ((TotalSize > 0) && (TotalSize == LoadedSize));
        }

        /// <summary>
        /// Collects bytes until the blank line that ends the HTTP header. Any body bytes that
        /// arrived in the same reads are passed on to the chosen state.
        /// </summary>
        bool ReceiveUnknown()
        {
            // collect content data
            FullContent.Write(Data, 0, DataSize);

            // try to load HTTP header
            int pos = Utils.FindHeaderEndPos(FullContent.GetBuffer(), (int)FullContent.Length);

            if (pos != -1)
            {
                AddLog("DBGU: 5");

                // convert header to text
                string hdr = Utils.StringFromBytes(FullContent.GetBuffer(), pos);
                // Body bytes after pos stay in FullContent until the SendHeader methods use them.
                Head = new HttpHeaders(hdr);
                
                // take host name from request (need for hosts filter) 
                Head.Domain = this.task.Client.Host;

                // total size
                string s = Head.GetHeader("Content-Length");
                int len = 0;
                // A missing or unparsable Content-Length gives -1, so only a zero-byte read can
                // end the load.
                if (!int.TryParse(s, out len)) 
                    len = -1; // stream loaded with undefined length (need count)

                TotalSize = len;

                // transmit header to client and define connection state

                // if content is html then collect HTML page content, before sending to client
                if (Head.IsHtml)
                {
                    // The state is set before the header is sent, so a send failure still leaves a
                    // consistent state.
                    CurState = EContentState.Filtered;
                    SendHeaderFiltered(pos);
                }
                else
                {
                    CurState = EContentState.Other;
                    SendHeaderBinary(pos);
                }

                // clear header content
                FullContent.Dispose();
                // A new stream replaces the disposed one. The field is still written by later
                // code, and writing to a disposed stream would throw.
                FullContent = new MemoryStream();
            }
            else
                if (IsLoadFinished())
                {
                    // The connection closed before a complete header arrived, so there is nothing
                    // to forward.
                    TaskClose();
                }

            return true;
        }

        /// <summary>
        /// method return state of content
        /// </summary>
        public enum EContentState
        {
            Unknown,
            Filtered,
            Other,
            Finished
        }

        public EContentState CurState { get; private set; }

        /// <summary>
        /// Wait until header receive, send it to client
        /// </summary>
        void SendHeaderBinary(int pos)
        {
            try
            {
                // The header and any body bytes already received are sent together, and only the
                // body part counts toward LoadedSize.
                int size = (int)FullContent.Length;
                LoadedSize = size - pos;
                task.Client.Send(FullContent.GetBuffer(), size);
            }
            catch (Exception ex)
            {
                AddLog("SendHeaderBinary: " + ex.Message);
                TaskClose();
            }
        }

        void SendHeaderFiltered(int pos)
        {
            try
            {
                // remove any fields thar depends on page size
                Head.Remove("Content-Length");         
                // The filtered page will be sent without these fields because its length can
                // change, so the client reads until the connection closes.
                Head.Remove("Transfer-Encoding");

                // copy rest content to html memory stream
                int size = (int)FullContent.Length - pos;
                // Copies only the body part that follows the header into HtmlContent.
                FullContent.Position = pos;
                byte[] buf = new byte[size];
                FullContent.Read(buf, 0, size);
                HtmlContent = new MemoryStream();
                HtmlContent.Write(buf, 0, size);
                // LoadedSize is 0 here for a new connection, so this sets it to the length of the
                // body already read.
                LoadedSize += (int)HtmlContent.Length;

                byte[] hdr = Head.ToBytes();
                // Only the header is sent now, and the body waits until the whole page has loaded.
                task.Client.Send(hdr, hdr.Length);
            }
            catch (Exception ex)
            {
                AddLog("SendHeaderBinary: " + ex.Message);
                TaskClose();
            }
        }

        /// <summary>
        /// Only host connection should send request
        /// </summary>
        public bool SendRequest(string q)
        {
            byte[] buf = Utils.BytesFromString(q);

            try
            {
                // A single Send call, and its return value is not checked.
                socket.Send(buf, SocketFlags.None);
            }
            catch (Exception ex)
            {
                AddLog("SendRequest: " + ex.Message);
                TaskClose();
                return false;
            }

            return true;
        }


        /// <summary>
        /// method returns encoding of receiving page
        /// </summary>
        Encoding GetPageEncoding()
        {
            // The charset from the header takes priority over the BOM and the meta tag.
            string charset = Head.CharSet;
            Encoding e = null;

            // encoding exist in header
            if (charset != "")
            {
                try
                {
                    // An unknown charset name throws, and the exception is swallowed so that e
                    // falls back to Encoding.Default.
                    e = Encoding.GetEncoding(charset);
                }
                catch (Exception) { };
            }
            else
            {
                // GetBuffer gives the backing array, whose length can be more than the data
                // written into it.
                byte[] buf = HtmlContent.GetBuffer();
                int l = buf.Length;

                // check BOM (UTF-8, UNICODE) http://www.unicode.org/faq/utf_bom.html
                // UTF-8 EF BB BF
                if (l >= 3 && buf[0] == 0xEF && buf[1] == 0xBB && buf[2] == 0xBF)
                    e = Encoding.UTF8;

                // UTF-16 (Little Endian) FF FE
                if (l >= 2 && buf[0] == 0xFF && buf[1] == 0xFE)
                    e = Encoding.Unicode;

                // UTF-16 (Big Endian) FE FF
                if (l >= 2 && buf[0] == 0xFE && buf[1] == 0xFF)
                    e = Encoding.BigEndianUnicode;

                // UTF-32 00 00 FE FF
                if (l >= 4 && buf[0] == 0x00 && buf[1] == 0x00 && buf[2] == 0xFE && buf[3] == 0xFF)
                    e = Encoding.UTF32;

                // header is not exists. trying to detect encoding by head <meta tag <meta charset
                if (e == null)
                {
                    // detecting page encoding
                    // Only the first 2048 bytes are searched for a charset declaration.
                    string html = Utils.StringFromBytes(HtmlContent.GetBuffer(), (int)Math.Min(HtmlContent.Length, 2048));

                    // check charset=windows-1251"
                    int pos = html.IndexOf("charset=");
                    if (pos != -1)
                    {
                        // Skips the eight characters of "charset=".
                        pos = pos + 8; // 8 - charset= length  
                        int pos1 = html.IndexOf("\"", pos);
                        int pos2 = html.IndexOf("'", pos);

                        // Uses whichever quote comes first. If no double quote is found, pos1
                        // stays -1, Substring throws, and the meta tag is ignored.
                        if ((pos2 != -1) && (pos2 < pos1))
                            pos1 = pos2;

                        try
                        {
                            string encod = html.Substring(pos, pos1 - pos);
                            e = Encoding.GetEncoding(encod);
                        }
                        catch (Exception) { }
                    }
                }
            }

            // No content encoding is set - use default
            if (e == null)
                e = Encoding.Default;

            return e;
        }

        /// <summary>
        /// priority of this connection, then less => then hight
        /// </summary>
        public int Priority
        {
            // Lower values mean higher priority. Before the header is known, the priority comes
            // from the client side.
            get
            {
                // before header is not loaded, only connection priority
                if (Head == null)
                    return task.Client.Priority;

                string ct = Head.ContentType;
                // Text content, such as HTML, gets priority 1 and all other content gets 0.
                if (ct.Contains("text"))
                    return 1;

                return 0;
            }
        }

        public HttpHeaders Head { get; set; }
        public int TotalSize { get; private set; }
        public int LoadedSize { get; private set; }
    }
}
