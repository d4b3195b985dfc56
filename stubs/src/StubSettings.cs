// Stub (not part of the program): settings of the stand-in server in stubs/, read from
// stubsettings.json: the port it binds on 127.0.0.1, the folder of .bxl part files, and the one
// client (and the users of the password grant) its sign-in stand-in issues tokens for, the
// distributors (key and name) and the subscriptions of its users.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Stubs.PartLibrary
{
    public class StubSettings
    {
        public int Port { get; set; } = 5080;
        public string PartsFolder { get; set; } = "parts";
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        public string CallbackUrl { get; set; }
        public string Scopes { get; set; }
        public int TokenLifetimeSeconds { get; set; } = 3600;
        public Dictionary<string, string> Users { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> Distributors { get; set; } = new Dictionary<string, string>();
        public List<Subscription> Subscriptions { get; set; } = new List<Subscription>();

        /// <summary>
        /// A subscription every user holds: its download and part-request allowances.
        /// </summary>
        public class Subscription
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Code { get; set; }
            public int MaxDownloads { get; set; }
            public int MaxRequests { get; set; }
        }
        public List<string> Releases { get; set; } = new List<string>();

        /// <summary>
        /// The address the server answers on; the sign-in authority and the API's BaseUrl alike.
        /// </summary>
        [JsonIgnore]
        public string BaseUrl => $"http://127.0.0.1:{Port}";

        /// <summary>
        /// Reads the file; a relative PartsFolder is taken from the file's own folder.
        /// </summary>
        public static StubSettings Load(string path)
        {
            var settings = JsonConvert.DeserializeObject<StubSettings>(File.ReadAllText(path));
            settings.PartsFolder = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), settings.PartsFolder);
            return settings;
        }
    }
}
