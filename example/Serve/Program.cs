using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;

namespace WebUI.Buttons.Example
{
	/// <summary>
	/// Does a web server's part for one site folder: requests a page with a query, prints the HTML,
	/// then requests it again with the view state it returned, which ASP.NET takes as a postback.
	/// Arguments: the site folder, the page and the query.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			PageHost host = (PageHost)ApplicationHost.CreateApplicationHost(
				typeof(PageHost), "/", Path.GetFullPath(args[0]));

			string html = host.Request(args[1], args[2]);
			Console.WriteLine(html);

			// An error page has no view state, so there is nothing to post back.
			Match viewState = Regex.Match(html, "name=\"__VIEWSTATE\"[^>]* value=\"([^\"]*)\"");
			if (!viewState.Success)
				return;

			Console.WriteLine(host.Request(args[1], "__VIEWSTATE=" + HttpUtility.UrlEncode(viewState.Groups[1].Value)));
		}
	}
}
