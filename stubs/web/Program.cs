// Stand-in for the product's web servers (downloads, news feed, feedback). Programs reach it through
// http_proxy, so each request line holds an absolute URL. GET serves <root>/<host>/<path>, or 404;
// the feedback POST answers "1" when name, mail and feedback are filled in, else "0".
// Usage: web.exe <port> <root folder>
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;

namespace WebStandIn
{
	static class Program
	{
		static string root;

		static void Main(string[] args)
		{
			root = args[1];
			TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
			listener.Start();
			Console.WriteLine("web stand-in on 127.0.0.1:{0}, serving {1}", args[0], root);
			while (true)
			{
				TcpClient client = listener.AcceptTcpClient();
				new Thread(() => Serve(client)) { IsBackground = true }.Start();
			}
		}

		static void Serve(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				try
				{
					string[] request = ReadLine(stream).Split(' ');
					int length = 0;
					for (string header = ReadLine(stream); header != ""; header = ReadLine(stream))
						if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
							length = int.Parse(header.Substring(15).Trim());
					byte[] body = new byte[length];
					for (int read = 0; read < length; )
						read += stream.Read(body, read, length - read);
					Uri url = new Uri(request[1]);
					if (request[0] == "POST" && url.AbsolutePath == "/admin/feedback.php")
						Feedback(stream, Encoding.ASCII.GetString(body));
					else
						Get(stream, url);
				}
				catch (Exception e)
				{
					Console.WriteLine("error: " + e.Message);
				}
			}
		}

		static void Get(Stream stream, Uri url)
		{
			string file = Path.Combine(root, url.Host, url.AbsolutePath.TrimStart('/'));
			bool found = File.Exists(file);
			Console.WriteLine("GET {0} -> {1}", url, found ? "200" : "404");
			if (found)
				Reply(stream, "200 OK", File.ReadAllBytes(file));
			else
				Reply(stream, "404 Not Found", Encoding.ASCII.GetBytes("not found"));
		}

		static void Feedback(Stream stream, string body)
		{
			NameValueCollection fields = HttpUtility.ParseQueryString(body);
			bool complete = !string.IsNullOrEmpty(fields["name"]) && !string.IsNullOrEmpty(fields["mail"]) && !string.IsNullOrEmpty(fields["feedback"]);
			Console.WriteLine("POST feedback: name={0} mail={1} type={2} feedback={3} allowcontact={4} -> {5}",
				fields["name"], fields["mail"], fields["type"], fields["feedback"], fields["allowcontact"], complete ? 1 : 0);
			Reply(stream, "200 OK", Encoding.ASCII.GetBytes(complete ? "1" : "0"));
		}

		static void Reply(Stream stream, string status, byte[] content)
		{
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 " + status + "\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(content, 0, content.Length);
		}

		static string ReadLine(Stream stream)
		{
			StringBuilder line = new StringBuilder();
			for (int b = stream.ReadByte(); b != -1 && b != '\n'; b = stream.ReadByte())
				if (b != '\r') line.Append((char)b);
			return line.ToString();
		}
	}
}
