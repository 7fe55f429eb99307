// Stand-in for UnityEngine.Networking (real HTTP on a background thread, finished on the main thread; fixed hosts
// go through the host map to loopback, any other outside host fails) and for WWWForm.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public byte[] data { get; internal set; }
        public string text => data == null ? null : System.Text.Encoding.UTF8.GetString(data);
    }

    public sealed class DownloadHandlerTexture : DownloadHandler
    {
        Texture2D tex;
        /// <summary>A blank texture (art is a placeholder here) once the download has arrived.</summary>
        public Texture2D texture => data == null ? null : tex ??= new Texture2D();
        public static Texture2D GetContent(UnityWebRequest www) => ((DownloadHandlerTexture)www.downloadHandler).texture;
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        public UnityWebRequest webRequest { get; internal set; }
    }

    public class UnityWebRequest : IDisposable
    {
        /// <summary>
        /// Requests here give up after 10 seconds through this client, while a UnityWebRequest's
        /// timeout is 0 by default, which means none.
        /// </summary>
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly string method;
        readonly WWWForm form;

        public string url { get; set; }
        public DownloadHandler downloadHandler { get; set; } = new DownloadHandler();
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get; private set; }
        public string error { get; private set; }

        public UnityWebRequest(string url, string method) : this(url, method, null) { }
        UnityWebRequest(string url, string method, WWWForm form) { this.url = url; this.method = method; this.form = form; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET");
        public static UnityWebRequest Post(string uri, WWWForm formData) => new UnityWebRequest(uri, "POST", formData);

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var op = new UnityWebRequestAsyncOperation { webRequest = this };
            string target = MapUrl(url, out string refused);
            if (target == null) { Finish(op, null, 0, refused); return op; }
            var request = new HttpRequestMessage(new HttpMethod(method), target);
            if (form != null) request.Content = new FormUrlEncodedContent(form.fields);
            Task.Run(async () =>
            {
                try
                {
                    using var response = await client.SendAsync(request);
                    var body = await response.Content.ReadAsByteArrayAsync();
                    HostLoop.Post(() => Finish(op, body, (long)response.StatusCode, null));
                }
                catch (Exception e) { HostLoop.Post(() => Finish(op, null, 0, e.Message)); }
            });
            return op;
        }

        void Finish(UnityWebRequestAsyncOperation op, byte[] body, long code, string networkError)
        {
            isNetworkError = networkError != null;
            isHttpError = !isNetworkError && code >= 400;
            // For an HTTP error the message is only the version and the code, such as "HTTP/1.1
            // 404", without the reason phrase that Unity adds after the code.
            error = networkError ?? (isHttpError ? "HTTP/1.1 " + code : null);
            if (!isNetworkError) downloadHandler.data = body;
            op.isDone = true;
        }

        /// <summary>Points a fixed host (host:port or host in HostSettings.HostMap) at its loopback stand-in; refuses other outside hosts.</summary>
        static string MapUrl(string url, out string refused)
        {
            refused = null;
            if (HostSettings.Network == NetworkReachability.NotReachable) { refused = "Cannot resolve destination host"; return null; }
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri)) { refused = "Malformed URL"; return null; }
            if (HostSettings.HostMap.TryGetValue(uri.Authority, out var to) || HostSettings.HostMap.TryGetValue(uri.Host, out to))
                return new UriBuilder(uri) { Host = to.Split(':')[0], Port = to.Contains(":") ? int.Parse(to.Split(':')[1]) : uri.Port }.Uri.ToString();
            if (uri.IsLoopback) return uri.ToString();
            refused = "Cannot connect to destination host (" + uri.Authority + " is outside this machine)";
            return null;
        }

        /// <summary>
        /// Dispose does nothing here, while in Unity it releases the request's native resources.
        /// </summary>
        public void Dispose() { }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture() };
    }
}
