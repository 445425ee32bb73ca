// Stand-in for the game's server side, a Photon room. Not Photon: two clients in one named room on
// this machine, each message that one sends delivered, in order, to the other. The room's creator
// listens on TCP at 127.0.0.1 only, on the port in the environment variable ONLINE_ROOM_PORT
// (default 47800); the client that joins connects there and asks for the room by its name. A
// message is one line: its code, a tab, and its content as JSON. Besides the clients' messages the
// room gives two events of its own: "join" (both clients are in) and "leave" (the other one left).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace Photon
{
	public class RoomEvent
	{
		public string code;
		public string content;

		public T Read<T>()
		{
			return JsonSerializer.Deserialize<T>(content, Room.json);
		}
	}

	public class Room
	{
		public const string joinCode = "join";
		public const string leaveCode = "leave";

		internal static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };

		public readonly string name;

		/// <summary>What arrived, in order; Poll adds to it.</summary>
		public readonly Queue<RoomEvent> events = new Queue<RoomEvent>();

		TcpListener listener;
		volatile Socket other;
		bool joined;
		bool left;
		readonly Decoder decoder = Encoding.UTF8.GetDecoder();
		readonly StringBuilder pending = new StringBuilder();

		public static int Port
		{
			get
			{
				int port;
				return int.TryParse(Environment.GetEnvironmentVariable("ONLINE_ROOM_PORT"), out port) ? port : 47800;
			}
		}

		Room(string _name)
		{
			name = _name;
		}

		/// <summary>Opens the room; a thread of its own lets in the first client that asks for its name. Throws SocketException when the port is taken.</summary>
		public static Room Create(string _name)
		{
			Room room = new Room(_name);
			room.listener = new TcpListener(IPAddress.Loopback, Port);
			room.listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			room.listener.Start();
			new Thread(room.Accept) { IsBackground = true }.Start();
			return room;
		}

		void Accept()
		{
			try
			{
				while (other == null)
				{
					Socket client = listener.AcceptSocket();
					client.ReceiveTimeout = 2000;
					string request = null;
					try
					{
						request = ReadLine(client);
					}
					catch (SocketException)
					{
					}
					if (request == joinCode + "\t" + JsonSerializer.Serialize(name))
					{
						other = client;
						Write(client, joinCode, name);
					}
					else
					{
						client.Close();
					}
				}
				listener.Stop();
			}
			catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
			{
				// The room was left while it waited.
			}
		}

		/// <summary>Joins the room of that name on this machine; null when there is none (or it is full).</summary>
		public static Room Join(string _name)
		{
			Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				socket.Connect(IPAddress.Loopback, Port);
				socket.ReceiveTimeout = 2000;
				Write(socket, joinCode, _name);
				if (ReadLine(socket) == joinCode + "\t" + JsonSerializer.Serialize(_name))
				{
					Room room = new Room(_name);
					room.other = socket;
					return room;
				}
			}
			catch (SocketException)
			{
			}
			socket.Close();
			return null;
		}

		/// <summary>Sends to the other client; with no one else in the room nothing is sent.</summary>
		public void Send(string _code, object _content)
		{
			Socket socket = other;
			if (socket == null || left)
			{
				return;
			}
			try
			{
				Write(socket, _code, _content);
			}
			catch (SocketException)
			{
				// The other client is gone: Poll reports it.
			}
		}

		/// <summary>Takes in what arrived since the last call, as events.</summary>
		public void Poll()
		{
			Socket socket = other;
			if (socket == null || left)
			{
				return;
			}
			if (!joined)
			{
				joined = true;
				events.Enqueue(new RoomEvent { code = joinCode });
			}
			try
			{
				while (socket.Available > 0)
				{
					byte[] bytes = new byte[socket.Available];
					int count = socket.Receive(bytes);
					char[] chars = new char[decoder.GetCharCount(bytes, 0, count)];
					decoder.GetChars(bytes, 0, count, chars, 0);
					pending.Append(chars);
				}
				string text = pending.ToString();
				int end;
				while ((end = text.IndexOf('\n')) >= 0)
				{
					string[] parts = text.Substring(0, end).Split('\t', 2);
					events.Enqueue(new RoomEvent { code = parts[0], content = parts.Length > 1 ? parts[1] : null });
					text = text.Substring(end + 1);
				}
				pending.Clear().Append(text);
				if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
				{
					throw new SocketException();
				}
			}
			catch (SocketException)
			{
				Leave();
				events.Enqueue(new RoomEvent { code = leaveCode });
			}
		}

		/// <summary>Leaves the room; the other client gets "leave".</summary>
		public void Leave()
		{
			left = true;
			if (listener != null)
			{
				listener.Stop();
			}
			if (other != null)
			{
				other.Close();
			}
		}

		static void Write(Socket _socket, string _code, object _content)
		{
			_socket.Send(Encoding.UTF8.GetBytes(_code + "\t" + JsonSerializer.Serialize(_content, _content.GetType(), json) + "\n"));
		}

		/// <summary>One line, read byte by byte so that nothing after it is taken; null when the connection ends first.</summary>
		static string ReadLine(Socket _socket)
		{
			List<byte> line = new List<byte>();
			byte[] one = new byte[1];
			while (_socket.Receive(one) == 1)
			{
				if (one[0] == '\n')
				{
					return Encoding.UTF8.GetString(line.ToArray());
				}
				line.Add(one[0]);
			}
			return null;
		}
	}
}
