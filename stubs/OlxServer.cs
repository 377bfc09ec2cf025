// Stand-in for OLX's web API: serves the ads and sellers of olx.json at the given address.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public static class OlxServer
    {
        const int PageSize = 2;

        public static void Start(string url)
        {
            var data = JObject.Parse(new StreamReader(typeof(OlxServer).Assembly.GetManifestResourceStream("Host.olx.json")).ReadToEnd());
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() => { while (true) Serve(listener.GetContext(), data); }) { IsBackground = true }.Start();
        }

        static void Serve(HttpListenerContext context, JObject data)
        {
            var path = context.Request.Url.AbsolutePath;
            var query = context.Request.QueryString;
            JToken found = null;
            if (path == "/api/relevance/v4/search")
                found = new JArray(data["ads"]
                    .Where(ad => ((string)ad["title"]).IndexOf(query["query"], StringComparison.OrdinalIgnoreCase) >= 0)
                    .Skip((int.Parse(query["page"]) - 1) * PageSize).Take(PageSize));
            else if (path.StartsWith("/api/users/"))
                found = data["users"][path.Substring(11)];
            var response = context.Response;
            response.StatusCode = found == null ? 404 : 200;
            using (var writer = new StreamWriter(response.OutputStream))
                if (found != null) writer.Write(new JObject { ["data"] = found });
        }
    }
}
