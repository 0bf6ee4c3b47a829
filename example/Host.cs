// Example host: an HTTP server on localhost that hands each request to AppMain.
using System;
using System.Net;
using DodoNet.Http;

namespace DumbWeb
{
	public class Host
	{
		public static void Main(string[] args)
		{
			string port = args.Length > 0 ? args[0] : "8080";
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(String.Format("http://localhost:{0}/", port));
			listener.Start();
			// The app and node are built once, and every request shares them.
			AppMain app = new AppMain();
			Node node = new Node();
			while(true)
			{
				HttpListenerContext listenerContext = listener.GetContext();
				HttpContext context = new HttpContext();
				// Only the path reaches the app: the query is cut at the first '?' and
				// percent-escapes are decoded, so "/a%20b.html?x=1" becomes "/a b.html".
				context.Request.RequestUrl = Uri.UnescapeDataString(listenerContext.Request.RawUrl.Split('?')[0]);
				app.GetReply(node, context);
				// Set the status before writing the body, because HttpListener sends the headers
				// on the first write.
				listenerContext.Response.StatusCode = context.Reply.StatusCode;
				listenerContext.Response.OutputStream.Write(context.Reply.Body, 0, context.Reply.Body.Length);
				listenerContext.Response.Close();
			}
		}
	}
}
