using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Helper;
using System;
using System.Collections.Generic;
using System.Net;

namespace Obsalin.Module
{
    public class OlxModule
    {
        readonly string baseUrl = Environment.GetEnvironmentVariable("OLX_URL") ?? "https://www.olx.co.id/";

        string Get(string path)
        {
            using (var client = new WebClient())
                return client.DownloadString(baseUrl + path);
        }

        public List<LeadTarget> Search(string query, int page)
        {
            var json = Get("api/relevance/v4/search?query=" + Uri.EscapeDataString(query) + "&page=" + page);
            return JObject.Parse(json)["data"].ToObject<List<LeadTarget>>();
        }

        public OlxUser GetUser(string id)
        {
            return JsonConvert.DeserializeObject<OlxUser>(Get("api/users/" + id));
        }
    }
}
