// Stand-in for the maker's call-home web service, which can't be had here. It listens on 127.0.0.1
// and answers the client's calls: licence calls are always refused, reports are printed, and
// breach look-ups are answered from breaches.json beside the program.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CallHomeServer
{
	public class Server : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();

		private readonly JArray breaches = JArray.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "breaches.json")));

		private readonly int largestBatch;

		private readonly TextWriter output;

		/// <summary>
		/// A /query batch larger than largestBatch gets 504 Gateway Timeout; 0 answers any batch, and
		/// a negative largestBatch times out every query.
		/// </summary>
		public Server(int port, int largestBatch, TextWriter output)
		{
			this.largestBatch = largestBatch;
			this.output = output;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			new Thread(Listen) { IsBackground = true }.Start();
		}

		public static void Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("usage: CallHomeServer.exe PORT [LARGEST_BATCH]");
				Environment.Exit(1);
			}

			using (new Server(int.Parse(args[0]), args.Length > 1 ? int.Parse(args[1]) : 0, Console.Out))
			{
				Console.WriteLine("Listening on http://127.0.0.1:" + args[0] + "/");
				Thread.Sleep(Timeout.Infinite);
			}
		}

		public void Dispose()
		{
			listener.Close();
		}

		private void Listen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}

				try
				{
					Answer(context.Request, context.Response);
				}
				catch (Exception)
				{
					context.Response.StatusCode = (int)HttpStatusCode.BadRequest;
					context.Response.Close();
				}
			}
		}

		private void Answer(HttpListenerRequest request, HttpListenerResponse response)
		{
			string body;
			using (var reader = new StreamReader(request.InputStream))
			{
				body = reader.ReadToEnd();
			}

			var call = request.HttpMethod + " " + request.Url.AbsolutePath;
			if (call == "POST /login")
			{
				response.StatusCode = (int)HttpStatusCode.Unauthorized;
			}
			else if (request.HttpMethod == "DELETE")
			{
				response.StatusCode = (int)HttpStatusCode.Forbidden;
			}
			else if (call == "POST /reports")
			{
				var report = JsonConvert.DeserializeObject<JObject>(body, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
				output.WriteLine("report: scanned={0} time={1}", report["scanned"], report["time"]);
				response.StatusCode = (int)HttpStatusCode.NoContent;
			}
			else if (call == "POST /query" && largestBatch < 0)
			{
				response.StatusCode = (int)HttpStatusCode.GatewayTimeout;
			}
			else if (call == "POST /query")
			{
				var domains = JArray.Parse(body).Select(d => (string)d).ToList();
				if (largestBatch > 0 && domains.Count > largestBatch)
				{
					response.StatusCode = (int)HttpStatusCode.GatewayTimeout;
				}
				else
				{
					var found = new JArray(breaches.Where(b => domains.Contains((string)b["domain"])));
					var bytes = Encoding.UTF8.GetBytes(found.ToString());
					response.ContentType = "application/json";
					response.OutputStream.Write(bytes, 0, bytes.Length);
				}
			}
			else
			{
				response.StatusCode = (int)HttpStatusCode.NotFound;
			}

			response.Close();
		}
	}
}
