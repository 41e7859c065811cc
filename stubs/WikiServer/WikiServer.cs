// Stand-in for the online encyclopedia's web API (the MediaWiki "extracts" query that WikiLoader
// sends): GET /w/api.php?action=query&prop=extracts&format=json&redirects&titles=T[&exintro=] on any
// language host, answered from the HTML article files in articles/<language>/. It is reached as an
// HTTP proxy: dotnet WikiServer.dll [PORT] prints "listening on 127.0.0.1:PORT" (a free port by
// default), and the game runs with HTTP_PROXY=http://127.0.0.1:PORT.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

public static class WikiServer
{
	static readonly string articles = Path.Combine(AppContext.BaseDirectory, "articles");

	public static void Main(string[] args)
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 0);
		listener.Start();
		Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
		while (true)
		{
			TcpClient client = listener.AcceptTcpClient();
			Task.Run(() => Serve(client));
		}
	}

	/// <summary>One request a connection: the request line and headers in, the answer out.</summary>
	static void Serve(TcpClient client)
	{
		using (client)
		using (NetworkStream stream = client.GetStream())
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			string[] request = (reader.ReadLine() ?? "").Split(' ');
			string host = "";
			for (string h = reader.ReadLine(); !string.IsNullOrEmpty(h); h = reader.ReadLine())
				if (h.StartsWith("Host:", StringComparison.OrdinalIgnoreCase)) host = h.Substring(5).Trim();
			Uri url;
			string status = "200 OK", body;
			if (request.Length < 2 || !Uri.TryCreate(request[1].StartsWith("/") ? "http://" + host + request[1] : request[1], UriKind.Absolute, out url))
				body = Error(out status, "400 Bad Request");
			else
				body = Answer(url, out status);
			byte[] content = Encoding.UTF8.GetBytes(body);
			byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n");
			stream.Write(head, 0, head.Length);
			stream.Write(content, 0, content.Length);
		}
	}

	/// <summary>
	/// Errors go out as an HTTP error status with a bare code string, whereas the MediaWiki API
	/// answers 200 with an error object.
	/// </summary>
	static string Error(out string status, string code)
	{
		status = code;
		return JsonSerializer.Serialize(new Dictionary<string, object> { ["error"] = code });
	}

	/// <summary>The query's JSON: the page of the (normalised) title with its extract, or marked missing.</summary>
	static string Answer(Uri url, out string status)
	{
		Dictionary<string, string> q = url.Query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2))
			.ToDictionary(p => Uri.UnescapeDataString(p[0]), p => p.Length > 1 ? Uri.UnescapeDataString(p[1].Replace('+', ' ')) : "");
		string v;
		if (url.AbsolutePath != "/w/api.php" || !q.TryGetValue("action", out v) || v != "query" || !q.TryGetValue("prop", out v) || v != "extracts"
			|| !q.TryGetValue("format", out v) || v != "json" || !q.TryGetValue("titles", out v) || v.Trim().Length == 0)
			return Error(out status, "400 Bad Request");
		status = "200 OK";

		// The whole titles value is taken as one title here, while the MediaWiki API splits it at
		// '|'.
		string title = q["titles"].Trim().Replace('_', ' ');
		title = char.ToUpperInvariant(title[0]) + title.Substring(1);
		string dir = Path.Combine(articles, url.Host.Split('.')[0]);
		string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.html").OrderBy(f => f, StringComparer.Ordinal).ToArray() : new string[0];
		int index = Array.IndexOf(files, Path.Combine(dir, title.Replace(' ', '_') + ".html"));

		Dictionary<string, object> page = new Dictionary<string, object>();
		if (index >= 0)
			page["pageid"] = index + 1;
		page["ns"] = 0;
		page["title"] = title;
		if (index < 0)
			page["missing"] = "";
		else
		{
			string text = File.ReadAllText(files[index]).Replace("\r", "").Trim();
			int sections = text.IndexOf("<h2");
			page["extract"] = q.ContainsKey("exintro") && sections >= 0 ? text.Substring(0, sections).Trim() : text;
		}
		Dictionary<string, object> query = new Dictionary<string, object>();
		if (title != q["titles"])
			query["normalized"] = new[] { new Dictionary<string, string> { ["from"] = q["titles"], ["to"] = title } };
		query["pages"] = new Dictionary<string, object> { [index < 0 ? "-1" : (index + 1).ToString()] = page };
		return JsonSerializer.Serialize(new Dictionary<string, object> { ["batchcomplete"] = "", ["query"] = query });
	}
}
