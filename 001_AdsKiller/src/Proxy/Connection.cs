/*
 * Wraps a blocking socket with a 20-second receive timeout, reading into one reused 4096-byte
 * buffer exposed as Data and DataSize; Close refuses while the owning Task is unfinished, so
 * TaskClose closes through the task instead.
 */
using System;

namespace AdsKiller.Proxy
{
	
	internal class Connection
	{
		protected System.Net.Sockets.Socket socket;
		protected Task task;
		private string lastLog = "";
		private byte[] clientBuffer = new byte[4096];
		
		public Connection(System.Net.Sockets.Socket ASocket, Task ATask)
		{
			task = ATask;
			// -2 lets the first Receive pass the 0 and -1 checks.
			LastDataSize = -2;
			
			socket = ASocket;
			socket.Blocking = true;
			socket.ReceiveTimeout = 20000;
		}
		
		/// <summary>
		/// Reads into the buffer from offset 0 until a read returns 0, the buffer fills, or data
		/// arrived and nothing more is pending; after a 0 read, later calls return with DataSize 0.
		/// </summary>
		protected void Receive()
		{
			DataSize = 0;
			do
			{
				if(LastDataSize == 0) break;
				if(LastDataSize == -1) return;
				if(socket.Available == 0 && DataSize > 0) return;
				LastDataSize = socket.Receive(clientBuffer, DataSize, clientBuffer.Length - DataSize, System.Net.Sockets.SocketFlags.None);
				DataSize += LastDataSize;
			}
			while(LastDataSize > 0 && DataSize != clientBuffer.Length);
		}
		
		public void Send(byte[] data, int size)
		{
			socket.Send(data, size, System.Net.Sockets.SocketFlags.None);
		}
		
		public void Close()
		{
			if(task != null && task.State != WorkState.Finished)
				throw new Exception("Task: NotFinished!");
			socket.Close();
		}
		
		public void TaskClose()
		{
			if(task == null) {
				Close();
				return;
			}
			if(task.State != WorkState.Finished)
				task.Close();
		}
		
		public bool Connected {
			get { return socket.Connected; }
		}
		
		protected void AddLog(string data)
		{
			System.Diagnostics.Trace.WriteLine(data);
			lastLog += "\r\n"+data;	
		}
		
		public int DataSize { get; set; }
		public byte[] Data { get { return clientBuffer; } }
		
		protected int LastDataSize { get; private set; }
	}

}
