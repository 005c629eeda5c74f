using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace Example {
	// Does the web server's part for one request: hosts ASP.NET on this folder and prints the
	// response of the page named on the command line (Default.aspx when none is named).
	public class Program : MarshalByRefObject {
		public static int Main(string[] args) {
			string page = args.Length > 0 ? args[0] : "Default.aspx";
			string query = args.Length > 1 ? args[1] : string.Empty;
			string site = Path.GetDirectoryName(Path.GetDirectoryName(typeof(Program).Assembly.Location));
			Program host = (Program)ApplicationHost.CreateApplicationHost(typeof(Program), "/", site);
			Console.Write(host.Process(page, query));
			return 0;
		}
		public string Process(string page, string query) {
			using(StringWriter writer = new StringWriter()) {
				HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, writer));
				return writer.ToString();
			}
		}
	}
}
