// Stand-in for the web framework that hosts AppMain: only what AppMain uses.
using System.IO;

namespace DodoNet.Http
{
	public class Node
	{
	}

	public abstract class WebApplication
	{
		public string Home = "index.html";

		public abstract void GetReply(Node overlayNode, HttpContext context);
	}

	public class HttpContext
	{
		public HttpRequest Request = new HttpRequest();
		public HttpReply Reply = new HttpReply();
	}

	public class HttpRequest
	{
		public string RequestUrl;
		public string PhysicalPathFile;
	}

	public class HttpReply
	{
		public int StatusCode = 404;
		public byte[] Body = new byte[0];

		public void LoadFile(string physicalPathFile)
		{
			if(!File.Exists(physicalPathFile))
				return;
			Body = File.ReadAllBytes(physicalPathFile);
			StatusCode = 200;
		}
	}
}
