// Stand-in for the Unity engine's WWW and WWWForm (not Unity): real HTTP through the BCL's
// HttpClient. A coroutine that yields a WWW goes on in the next frame, when it is done (waiting at most Timeout).
// Only this machine is reached (localhost / 127.0.0.1): any other address fails at once with a
// network error, as on a device that has no connection.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> mFields = new List<KeyValuePair<string, string>>();
        public void AddField(string field, string value) { mFields.Add(new KeyValuePair<string, string>(field, value)); }
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient sClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public static TimeSpan Timeout = TimeSpan.FromSeconds(10);
        readonly Task mTask;
        byte[] mBytes;
        string mError;
        public string url { get; private set; }

        public WWW(string url) : this(url, (WWWForm)null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || !uri.IsLoopback)
            {
                mError = "Cannot resolve destination host"; mBytes = new byte[0]; mTask = Task.CompletedTask;
                return;
            }
            HttpContent content = form == null ? null : new FormUrlEncodedContent(form.mFields);
            mTask = Run(content);
        }

        async Task Run(HttpContent content)
        {
            try
            {
                HttpResponseMessage r = content == null ? await sClient.GetAsync(url).ConfigureAwait(false)
                                                        : await sClient.PostAsync(url, content).ConfigureAwait(false);
                mBytes = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                if (!r.IsSuccessStatusCode) mError = (int)r.StatusCode + " " + r.ReasonPhrase;
            }
            catch (Exception e) { mError = e.GetBaseException().Message; mBytes = new byte[0]; }
        }

        internal void Wait() { try { mTask.Wait(Timeout); } catch (AggregateException) { } if (!mTask.IsCompleted) mError = "Request timeout"; }
        public bool isDone { get { return mTask.IsCompleted; } }
        public string error { get { return isDone ? mError : null; } }
        public string text { get { return isDone && mBytes != null ? System.Text.Encoding.UTF8.GetString(mBytes) : ""; } }
        public void Dispose() { }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
    }
}
