// Stand-in for the game's login server (a game's server, not rebuilt here): HTTP on 127.0.0.1 at a
// free port, answering POST /default/app/login with JSON status, id (one per device, the same each
// time that device logs in while it runs), imeiId (none is sent: empty) and deviceId (the id it got).
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Web;

public class LoginServer {
	public string address;
	HttpListener listener = new HttpListener();
	Dictionary<string, int> ids = new Dictionary<string, int>();

	public LoginServer () {
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		address = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		listener.Prefixes.Add(address + "/");
		listener.Start();
		Task.Run(Serve);
	}

	public void Stop () {
		listener.Close();
	}

	void Serve () {
		while (listener.IsListening) {
			HttpListenerContext context;
			try {
				context = listener.GetContext();
			} catch (HttpListenerException) {
				return;
			}
			Answer(context);
		}
	}

	void Answer (HttpListenerContext context) {
		HttpListenerResponse response = context.Response;
		if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/default/app/login") {
			response.StatusCode = 404;
			response.Close();
			return;
		}
		string form = new StreamReader(context.Request.InputStream).ReadToEnd();
		string device = HttpUtility.ParseQueryString(form)["androidId"] ?? "";
		int id;
		lock (ids) {
			if (!ids.TryGetValue(device, out id)) {
				id = ids.Count + 1;
				ids[device] = id;
			}
		}
		Dictionary<string, string> reply = new Dictionary<string, string>();
		reply["status"] = "ok";
		reply["id"] = id.ToString();
		reply["imeiId"] = "";
		reply["deviceId"] = device;
		byte[] body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply));
		response.ContentType = "application/json";
		response.OutputStream.Write(body, 0, body.Length);
		response.Close();
	}
}
