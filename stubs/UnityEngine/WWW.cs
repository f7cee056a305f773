// Stand-in for the Unity engine (UnityEngine.WWW, WWWForm): downloads file:// URLs and http(s) on the local machine
// (127.0.0.1, localhost) through the framework's HTTP client, on a worker thread; any other host is refused.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    public sealed partial class WWW : YieldInstruction, IDisposable
    {
        private static readonly HttpClient s_Http = new HttpClient();

        private readonly Task m_Task;
        private volatile bool m_IsDone;
        private byte[] m_Bytes;
        private string m_Error;
        private Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>();
        private Texture2D m_Texture;
        private AssetBundle m_AssetBundle;

        public WWW(string url)
            : this(url, null, (Dictionary<string, string>)null)
        {
        }

        public WWW(string url, WWWForm form)
            : this(url, form.data, form.headers)
        {
        }

        public WWW(string url, byte[] postData)
            : this(url, postData, (Dictionary<string, string>)null)
        {
        }

        public WWW(string url, byte[] postData, Hashtable headers)
            : this(url, postData, ToDictionary(headers))
        {
        }

        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            this.url = url;
            // A local file is read at once; a download runs on a worker thread.
            if (url != null && url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
            {
                Fetch(url, postData, headers);
                m_Task = Task.CompletedTask;
            }
            else
            {
                m_Task = Task.Run(() => Fetch(url, postData, headers));
            }
        }

        private static Dictionary<string, string> ToDictionary(Hashtable headers)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            if (headers != null)
            {
                foreach (DictionaryEntry e in headers)
                    d[e.Key.ToString()] = e.Value != null ? e.Value.ToString() : string.Empty;
            }
            return d;
        }

        private void Fetch(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                if (url == null)
                    throw new ArgumentNullException("url");
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = Uri.UnescapeDataString(url.Substring(7));
                    if (path.Length > 2 && path[0] == '/' && path[2] == ':')
                        path = path.Substring(1);
                    if (!File.Exists(path))
                    {
                        m_Error = "Couldn't open file " + path;
                        return;
                    }
                    m_Bytes = File.ReadAllBytes(path);
                    return;
                }
                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != "http" && uri.Scheme != "https"))
                {
                    m_Error = "<url> malformed";
                    return;
                }
                if (!IsLocalHost(uri.Host))
                {
                    m_Error = "Couldn't resolve host name (the engine stand-in reaches only 127.0.0.1): " + uri.Host;
                    return;
                }
                using (HttpRequestMessage req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, uri))
                {
                    if (postData != null)
                    {
                        req.Content = new ByteArrayContent(postData);
                        req.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                    }
                    if (headers != null)
                    {
                        foreach (KeyValuePair<string, string> h in headers)
                        {
                            if (!req.Headers.TryAddWithoutValidation(h.Key, h.Value) && req.Content != null)
                            {
                                req.Content.Headers.Remove(h.Key);
                                req.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
                            }
                        }
                    }
                    using (HttpResponseMessage resp = s_Http.SendAsync(req).GetAwaiter().GetResult())
                    {
                        m_Bytes = resp.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                        Dictionary<string, string> rh = new Dictionary<string, string>();
                        rh["STATUS"] = "HTTP/1.1 " + (int)resp.StatusCode + " " + resp.ReasonPhrase;
                        foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Headers)
                            rh[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                        foreach (KeyValuePair<string, IEnumerable<string>> h in resp.Content.Headers)
                            rh[h.Key.ToUpperInvariant()] = string.Join(",", h.Value);
                        m_ResponseHeaders = rh;
                        if (!resp.IsSuccessStatusCode)
                            m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                Exception inner = e is AggregateException && e.InnerException != null ? e.InnerException : e;
                m_Error = inner.Message;
            }
            finally
            {
                m_IsDone = true;
            }
        }

        private static bool IsLocalHost(string host)
        {
            return host == "127.0.0.1" || host == "localhost" || host == "[::1]" || host == "::1";
        }

        private void WaitDone()
        {
            if (!m_IsDone)
                m_Task.Wait();
        }

        internal override bool KeepWaiting
        {
            get { return !m_IsDone; }
        }

        public string url { get; private set; }

        public bool isDone
        {
            get { return m_IsDone; }
        }

        /// <summary>
        /// Reads 0 until the request finishes and 1 after, with nothing in between, unlike Unity,
        /// which reports the fraction downloaded so far.
        /// </summary>
        public float progress
        {
            get { return m_IsDone ? 1f : 0f; }
        }

        /// <summary>
        /// Jumps from 0 to 1 at completion in the same way, where Unity reports the fraction of the
        /// upload sent.
        /// </summary>
        public float uploadProgress
        {
            get { return m_IsDone ? 1f : 0f; }
        }

        /// <summary>
        /// Stays 0 until the request has finished, whereas Unity counts bytes as they arrive.
        /// </summary>
        public int bytesDownloaded
        {
            get { return m_IsDone && m_Bytes != null ? m_Bytes.Length : 0; }
        }

        public int size
        {
            get { return bytesDownloaded; }
        }

        public ThreadPriority threadPriority { get; set; }

        public string error
        {
            get { return m_IsDone ? m_Error : null; }
        }

        public byte[] bytes
        {
            get
            {
                WaitDone();
                return m_Bytes ?? new byte[0];
            }
        }

        public string text
        {
            get
            {
                WaitDone();
                return m_Bytes != null ? AssetText.Decode(m_Bytes) : string.Empty;
            }
        }

        public string data
        {
            get { return text; }
        }

        public Dictionary<string, string> responseHeaders
        {
            get
            {
                WaitDone();
                return m_ResponseHeaders;
            }
        }

        /// <summary>
        /// Builds one texture on first read and returns that same object afterwards, unlike Unity,
        /// which makes a new Texture2D on each access.
        /// </summary>
        public Texture2D texture
        {
            get
            {
                WaitDone();
                if (m_Texture == null)
                {
                    m_Texture = Texture2D.Placeholder(Path.GetFileNameWithoutExtension(url ?? string.Empty));
                    m_Texture.LoadImage(m_Bytes);
                }
                return m_Texture;
            }
        }

        /// <summary>
        /// Returns the same cached, readable texture as texture rather than a separate non-readable
        /// one as Unity does.
        /// </summary>
        public Texture2D textureNonReadable
        {
            get { return texture; }
        }

        public void LoadImageIntoTexture(Texture2D tex)
        {
            WaitDone();
            tex.LoadImage(m_Bytes);
        }

        /// <summary>
        /// Ignores the downloaded bytes and returns a placeholder clip named after the URL's file
        /// name, where Unity decodes the audio data.
        /// </summary>
        public AudioClip audioClip
        {
            get
            {
                WaitDone();
                return AudioClip.Placeholder(Path.GetFileNameWithoutExtension(url ?? string.Empty));
            }
        }

        public AssetBundle assetBundle
        {
            get
            {
                WaitDone();
                if (m_AssetBundle == null && m_Bytes != null && m_Error == null)
                    m_AssetBundle = AssetBundle.FromBytes(m_Bytes, Path.GetFileName(url ?? string.Empty));
                return m_AssetBundle;
            }
        }

        // The download is left to finish on its worker; nothing is kept open.
        public void Dispose()
        {
        }

        public static string EscapeURL(string s)
        {
            return EscapeURL(s, Encoding.UTF8);
        }

        public static string EscapeURL(string s, Encoding e)
        {
            if (s == null)
                return null;
            StringBuilder sb = new StringBuilder();
            foreach (byte b in e.GetBytes(s))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '*')
                    sb.Append(c);
                else if (c == ' ')
                    sb.Append('+');
                else
                    sb.Append('%').Append(((int)b).ToString("x2"));
            }
            return sb.ToString();
        }

        public static string UnEscapeURL(string s)
        {
            return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' '));
        }
    }

    public sealed partial class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? string.Empty));
        }

        public void AddField(string fieldName, int i)
        {
            AddField(fieldName, i.ToString());
        }

        /// <summary>
        /// Sends the contents as a base64 text field in the urlencoded body and drops any file name
        /// or MIME type, and headers stays application/x-www-form-urlencoded, unlike Unity, which
        /// adds a file part and switches the form to multipart/form-data.
        /// </summary>
        public void AddBinaryData(string fieldName, byte[] contents)
        {
            AddField(fieldName, Convert.ToBase64String(contents ?? new byte[0]));
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            AddBinaryData(fieldName, contents);
        }

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            AddBinaryData(fieldName, contents);
        }

        public Dictionary<string, string> headers
        {
            get
            {
                Dictionary<string, string> h = new Dictionary<string, string>(m_Headers);
                h["Content-Type"] = "application/x-www-form-urlencoded";
                return h;
            }
        }

        public byte[] data
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> f in m_Fields)
                {
                    if (sb.Length > 0)
                        sb.Append('&');
                    sb.Append(WWW.EscapeURL(f.Key)).Append('=').Append(WWW.EscapeURL(f.Value));
                }
                return Encoding.UTF8.GetBytes(sb.ToString());
            }
        }
    }
}
