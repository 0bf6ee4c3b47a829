using System;
using System.IO;

using DodoNet;
using DodoNet.Http;

namespace DumbWeb
{
   
    public class AppMain : WebApplication
    {
        
        #region Constructor
        public AppMain()
        {
        }
        #endregion  // Constructor
        #region Properties
        #endregion  // Properties
        #region Methods
        #endregion  // Methods

		#region Overrides
		public override void GetReply(Node overlayNode, HttpContext context)
		{
			string p;       // Start with the / (root)...
			// A bare root request is rewritten to the Home value, so it is mapped like any other
			// URL.
			if(context.Request.RequestUrl == "/")
				context.Request.RequestUrl = this.Home;

			p = context.Request.RequestUrl;

			p = p.Replace("/","\\");        // http uses / for paths - Windows  uses backslash
			// Dropping the leading backslash keeps the path relative to site\, e.g. "/img/a.png"
			// becomes "img\a.png".
			if(p.StartsWith("\\"))
				p = p.Substring(1);

			string siteRoot = Path.GetFullPath(String.Format(@"{0}site\", AppDomain.CurrentDomain.BaseDirectory));
			string physPath = Path.GetFullPath(String.Format(@"{0}site\{1}",  AppDomain.CurrentDomain.BaseDirectory, p));
			// GetFullPath has already resolved ".." segments, so a URL reaching outside site\
			// fails this case-insensitive prefix test and returns with no file loaded.
			if(!physPath.StartsWith(siteRoot, StringComparison.OrdinalIgnoreCase))
				return;

			context.Request.PhysicalPathFile = physPath;
            // look for the file...
			context.Reply.LoadFile(context.Request.PhysicalPathFile);

		}
		#endregion	// Overrides

    }
}
