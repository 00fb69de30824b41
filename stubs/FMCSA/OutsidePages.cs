// Stand-in routing for the outside FMCSA/eCFR/SAFER web pages: when the setting
// OutsidePagesBaseUrl is set (App.config appSettings, or the environment variable of the same
// name), "https://host/path?query" is fetched from "{OutsidePagesBaseUrl}/host/path?query",
// which stubs/FMCSA/fmcsa_pages_server.py serves from its files. Without the setting the real
// address is used.
using System;
using System.Configuration;
using System.Net.Http;
using System.Text;

namespace SyneRex.Stubs
{
    public static class OutsidePages
    {
        private static readonly HttpClient client = new HttpClient() { Timeout = TimeSpan.FromSeconds(30) };

        public static string BaseUrl
        {
            get
            {
                string fromEnv = Environment.GetEnvironmentVariable("OutsidePagesBaseUrl");
                if (!string.IsNullOrWhiteSpace(fromEnv)) { return fromEnv.TrimEnd('/'); }
                try { return (ConfigurationManager.AppSettings["OutsidePagesBaseUrl"] ?? "").TrimEnd('/'); } catch { return ""; }
            }
        }

        public static string Address(string url)
        {
            Uri uri;
            if (string.IsNullOrWhiteSpace(BaseUrl) || !Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsLoopback)
            {
                return url;
            }
            return BaseUrl + "/" + uri.Host + uri.PathAndQuery;
        }

        /// <summary>
        /// The page's HTML, or "" when it can't be had.
        /// </summary>
        public static string Fetch(string url)
        {
            try
            {
                byte[] body = client.GetByteArrayAsync(Address(url)).GetAwaiter().GetResult();
                return Encoding.UTF8.GetString(body);
            }
            catch
            {
                return "";
            }
        }
    }
}
