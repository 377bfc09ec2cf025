using Newtonsoft.Json;

namespace Obsalin.Helper
{
    public class LeadTarget
    {
        public string Title { get; set; }
        [JsonProperty("user_id")]
        public string UserId { get; set; }
    }
}
