// Stand-in for Unity's WWW: a real HTTP GET on a background thread (file:// URLs read the file).
// Yield it in a coroutine to wait until isDone. error is null on success, else a message (for an HTTP
// error status "<code> <reason>"); texture is a blank Texture2D (sized from a PNG header if any).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// The constructor completes file, malformed and unsupported URLs at once; http and https URLs
    /// run Download on a background thread, which reads the body in 16 KB chunks and raises
    /// progress toward at most 0.99 when the length is known. Finish stores the bytes and error
    /// before it sets the done flag. The getters hide error, bytes and text until that flag is set,
    /// and text is decoded once and cached.
    /// </summary>
    public class WWW : CustomYieldInstruction
    {
        volatile bool m_Done;
        volatile float m_Progress;
        byte[] m_Bytes = new byte[0];
        string m_Error;
        string m_Text;

        public WWW(string url)
        {
            this.url = url;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                Finish(null, "Malformed URL: " + url);
            }
            else if (uri.IsFile)
            {
                try { Finish(File.ReadAllBytes(uri.LocalPath), null); }
                catch (Exception e) { Finish(null, "Couldn't open file " + uri.LocalPath + ": " + e.Message); }
            }
            else if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
                new Thread(() => Download(uri)) { IsBackground = true, Name = "WWW" }.Start();
            }
            else
            {
                Finish(null, "Unsupported protocol: " + uri.Scheme);
            }
        }

        void Download(Uri uri)
        {
            byte[] body = null;
            string error = null;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "GET";
                request.Proxy = null;
                using (var response = (HttpWebResponse)request.GetResponse())
                    body = ReadBody(response);
            }
            catch (WebException e)
            {
                var response = e.Response as HttpWebResponse;
                if (response != null)
                {
                    using (response)
                    {
                        error = (int)response.StatusCode + " " + response.StatusDescription;
                        try { body = ReadBody(response); } catch (Exception) { }
                    }
                }
                else error = e.Message;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            Finish(body, error);
        }

        byte[] ReadBody(HttpWebResponse response)
        {
            long total = response.ContentLength;
            var result = new MemoryStream();
            var buffer = new byte[16384];
            using (Stream s = response.GetResponseStream())
            {
                int n;
                while ((n = s.Read(buffer, 0, buffer.Length)) > 0)
                {
                    result.Write(buffer, 0, n);
                    if (total > 0) m_Progress = Math.Min(0.99f, (float)result.Length / total);
                }
            }
            return result.ToArray();
        }

        void Finish(byte[] body, string error)
        {
            m_Bytes = body ?? new byte[0];
            m_Error = error;
            m_Progress = 1f;
            m_Done = true;
        }

        public string url { get; private set; }

        public bool isDone { get { return m_Done; } }

        public float progress { get { return m_Progress; } }

        public override bool keepWaiting { get { return !m_Done; } }

        public string error { get { return m_Done ? m_Error : null; } }

        public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }

        /// <summary>The body as UTF-8 (a leading byte order mark dropped); "" until done.</summary>
        public string text
        {
            get
            {
                if (!m_Done) return "";
                if (m_Text == null) m_Text = Encoding.UTF8.GetString(m_Bytes).TrimStart('\uFEFF');
                return m_Text;
            }
        }

        public Texture2D texture { get { return Texture2D.FromBytes(bytes); } }

        /// <summary>Form-style escaping: UTF-8 percent escapes, spaces as '+'.</summary>
        public static string EscapeURL(string s)
        {
            if (s == null) return null;
            return Uri.EscapeDataString(s).Replace("%20", "+");
        }
    }
}
