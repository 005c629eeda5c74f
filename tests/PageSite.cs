using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;

namespace Tests {
	// Runs a test's page through ASP.NET's own page life cycle under Mono, hosted as example/Program.cs
	// hosts the example (ApplicationHost, the library in the site's bin/), and drives it as a browser
	// does: a GET, then a POST a step, each posting every hidden and text input last seen (a
	// callback's markup takes the place of the control's own, so its inputs replace theirs) with the
	// step's fields.
	// A page creates its controls behind the licence check with Behind.Create<T>().
	public class PageSite : MarshalByRefObject {
		static readonly object sync = new object();
		static PageSite host;
		static string root;
		static int pageCount;

		// The answers to the GET and to each step; a step is "NAME=VALUE&&NAME=VALUE".
		public static List<string> Chain(string aspx, params string[] steps) {
			lock(sync) {
				string page = "Page" + (++pageCount) + ".aspx";
				File.WriteAllText(Path.Combine(Root, page), aspx);
				var answers = new List<string> { Host.Process(page, null) };
				var fields = Inputs(answers[0]);
				foreach(string step in steps) {
					var body = new Dictionary<string, string>(fields);
					foreach(string pair in step.Split(new[] { "&&" }, StringSplitOptions.RemoveEmptyEntries)) {
						int equals = pair.IndexOf('=');
						body[pair.Substring(0, equals)] = pair.Substring(equals + 1);
					}
					var encoded = new List<string>();
					foreach(KeyValuePair<string, string> field in body)
						encoded.Add(HttpUtility.UrlEncode(field.Key) + "=" + HttpUtility.UrlEncode(field.Value));
					string answer = Host.Process(page, string.Join("&", encoded));
					answers.Add(answer);
					// A callback's answer starts with the page's new event validation.
					Match callback = Regex.Match(answer, "^(?s)[^<|]*?(\\d+)\\|");
					int length = body.ContainsKey("__CALLBACKID") && callback.Success ? int.Parse(callback.Groups[1].Value) : 0;
					if(length > 0) fields["__EVENTVALIDATION"] = answer.Substring(callback.Length, length);
					foreach(KeyValuePair<string, string> field in Inputs(answer))
						fields[field.Key] = field.Value;
				}
				return answers;
			}
		}
		static Dictionary<string, string> Inputs(string html) {
			var fields = new Dictionary<string, string>();
			foreach(Match input in Regex.Matches(html, "<input[^>]*type=\"(hidden|text)\"[^>]*>")) {
				Match name = Regex.Match(input.Value, "name=\"([^\"]*)\"");
				Match value = Regex.Match(input.Value, "value=\"([^\"]*)\"");
				if(name.Success) fields[HttpUtility.HtmlDecode(name.Groups[1].Value)] = value.Success ? HttpUtility.HtmlDecode(value.Groups[1].Value) : string.Empty;
			}
			return fields;
		}
		static string Root {
			get {
				if(root == null) {
					root = Path.Combine(Path.GetTempPath(), "tests-site-" + Guid.NewGuid().ToString("N"));
					string bin = Path.Combine(root, "bin");
					Directory.CreateDirectory(bin);
					foreach(string file in Directory.GetFiles(Path.GetDirectoryName(new Uri(typeof(PageSite).Assembly.CodeBase).LocalPath), "*.dll"))
						File.Copy(file, Path.Combine(bin, Path.GetFileName(file)));
					File.WriteAllText(Path.Combine(root, "web.config"), "<?xml version=\"1.0\"?><configuration><system.web>" +
						"<compilation debug=\"true\" targetFramework=\"4.8\" /><customErrors mode=\"Off\" />" +
						"<pages controlRenderingCompatibilityVersion=\"4.0\" /></system.web></configuration>");
				}
				return root;
			}
		}
		static PageSite Host {
			get { return host ?? (host = (PageSite)ApplicationHost.CreateApplicationHost(typeof(PageSite), "/", Root)); }
		}

		public string Process(string page, string body) {
			using(StringWriter writer = new StringWriter()) {
				HttpRuntime.ProcessRequest(new Request(page, body, writer));
				return writer.ToString();
			}
		}
		class Request : SimpleWorkerRequest {
			readonly byte[] body;
			public Request(string page, string body, TextWriter output) : base(page, string.Empty, output) {
				this.body = body == null ? null : Encoding.UTF8.GetBytes(body);
			}
			public override string GetHttpVerbName() { return body == null ? "GET" : "POST"; }
			public override byte[] GetPreloadedEntityBody() { return body; }
			public override bool IsEntireEntityBodyIsPreloaded() { return true; }
			public override string GetKnownRequestHeader(int index) {
				if(body != null && index == HeaderContentType) return "application/x-www-form-urlencoded";
				if(body != null && index == HeaderContentLength) return body.Length.ToString();
				return base.GetKnownRequestHeader(index);
			}
		}
	}
}
