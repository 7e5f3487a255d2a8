// Stand-in for the site immoweb.be, which can't be reached here: serves the two calls of the
// plug-in's run, a search-results page and a user, from a JSON data file.
// Usage: ImmowebServer.exe data.json [prefix, default http://localhost:5080/]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace ImmowebServer
{
    /// <summary>
    /// Serves listings and users from a JSON file on a background thread. Start reads the file
    /// once. Answer filters listings by category and by a case-insensitive title keyword, and pages
    /// them three at a time. It looks users up by id and answers anything else with 404 and {}.
    /// </summary>
    public static class Program
    {
        public const int PageSize = 3;

        public static void Main(string[] args)
        {
            Start(args[0], args.Length > 1 ? args[1] : "http://localhost:5080/");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string dataFile, string prefix)
        {
            var data = JObject.Parse(File.ReadAllText(dataFile));
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { Answer(data, listener.GetContext()); }
                    catch (HttpListenerException) { }
                    catch (ObjectDisposedException) { break; }
                }
            }) { IsBackground = true }.Start();
            Console.WriteLine("Serving " + dataFile + " at " + prefix);
            return listener;
        }

        // GET /en/search-results/{category}?keyword=..&page=N: {"results": [listings]}, PageSize a page.
        // GET /api/v1/users/{id}: {"data": user}, 404 for an unknown id.
        private static void Answer(JObject data, HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            var query = context.Request.QueryString;
            JObject body = null;
            if (path.Length == 3 && path[0] == "en" && path[1] == "search-results")
            {
                var keyword = query["keyword"] ?? "";
                var page = int.Parse(query["page"] ?? "1");
                var results = data["listings"].Where(l => (string)l["category"] == path[2]
                        && ((string)l["title"]).IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0)
                    .Skip((page - 1) * PageSize).Take(PageSize);
                body = new JObject { ["results"] = new JArray(results) };
            }
            else if (path.Length == 4 && path[0] == "api" && path[1] == "v1" && path[2] == "users")
            {
                var user = data["users"].FirstOrDefault(u => (string)u["id"] == path[3]);
                if (user != null) body = new JObject { ["data"] = user };
            }

            var bytes = Encoding.UTF8.GetBytes(body?.ToString() ?? "{}");
            context.Response.StatusCode = body == null ? 404 : 200;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
