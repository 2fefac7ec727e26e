/*
 * Trace listener that prints each message to the console as "T:" followed by the category, ": "
 * and the message. Every overload ends in the two-argument Write, and the WriteLine forms append
 * "\n".
 */
using System;
using System.Net.Sockets;

namespace HtmlAgilityPack
{
    class HtmlConsoleListener : System.Diagnostics.TraceListener
    {
        public override void WriteLine(string Message)
        {
            this.Write(Message + "\n");
        }
        public override void Write(string Message)
        {
            this.Write(Message, "");
        }
        public override void Write(string Message, string Category)
        {
            System.Console.Write("T:" + Category + ": " + Message);
        }
        public override void WriteLine(string Message, string Category)
        {
            this.Write(Message + "\n", Category);
        }
    }
}
