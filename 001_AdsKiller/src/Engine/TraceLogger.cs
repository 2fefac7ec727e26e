/*
 * Trace listener that appends each message to a file named at construction, creating the file if
 * it is missing and flushing after every write.
 */
using System;

namespace AdsKiller.Engine
{
	public class TraceLogger : System.Diagnostics.TraceListener
	{
		private System.IO.TextWriter logfile;
		private string m_path;

		public TraceLogger(String path)
		{
			m_path = path;
			if(! System.IO.File.Exists(m_path))
			{
				try
				{
					System.IO.File.Create(m_path).Close();
				}
				catch
				{
					throw new Exception ("Cannot create trace file");
				}
			}
			// Append mode keeps earlier trace output in the file.
			logfile = new System.IO.StreamWriter (m_path, true);
		}

		public override void Write(string message)
		{
			logfile.Write(message);
			// Flushing after each write keeps the file current if the process stops.
			logfile.Flush();
		}

		public override void WriteLine(string message)
		{
			logfile.WriteLine(message);
			logfile.Flush();
		}

		protected override void Dispose(bool disposing)
		{
			// Close and Dispose release the log file.
			if (disposing)
				logfile.Close();
			base.Dispose(disposing);
		}
	}
}
