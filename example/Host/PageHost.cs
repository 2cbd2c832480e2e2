using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace WebUI.Buttons.Example
{
	/// <summary>
	/// Lives in the ASP.NET application of the site and hands it one request at a time.
	/// </summary>
	public class PageHost : MarshalByRefObject
	{
		/// <summary>
		/// The HTML that the application answers to a GET of page with query.
		/// </summary>
		public string Request(string page, string query)
		{
			StringWriter writer = new StringWriter();
			HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, writer));
			return writer.ToString();
		}
	}
}
