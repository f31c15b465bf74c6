// Stand-in for Unity's WWW and WWWForm (UnityEngine): a real HTTP POST through HttpClient, started at construction.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

        public void AddField(string fieldName, string value)
        {
            m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
        }
    }

    public class WWW : CustomYieldInstruction
    {
        /// <summary>Hosting API: requests whose URL host is a key go to the mapped base URL instead.</summary>
        public static Dictionary<string, string> HostMap = new Dictionary<string, string>();

        private volatile bool m_IsDone;
        private string m_Text = "";
        private string m_Error;

        public WWW(string url, WWWForm form)
        {
            string target = Redirect(url);
            List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>(form.m_Fields);
            Task.Run(() => Post(target, fields));
        }

        /// <summary>Null on success, else the status ("404 Not Found") or the network failure.</summary>
        public string error
        {
            get { return m_IsDone ? m_Error : null; }
        }

        public string text
        {
            get { return m_IsDone ? m_Text : ""; }
        }

        public override bool keepWaiting
        {
            get { return !m_IsDone; }
        }

        private static string Redirect(string url)
        {
            Uri uri;
            string mapped;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && HostMap.TryGetValue(uri.Host, out mapped))
            {
                // Unlike Unity, a host listed in HostMap is swapped for the mapped base, which
                // takes the place of scheme, host and port while path and query stay; trimming the
                // base's trailing slash keeps the path's own leading slash from doubling.
                return mapped.TrimEnd('/') + uri.PathAndQuery;
            }
            return url;
        }

        private async Task Post(string url, List<KeyValuePair<string, string>> fields)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                using (FormUrlEncodedContent content = new FormUrlEncodedContent(fields))
                using (HttpResponseMessage response = await client.PostAsync(url, content))
                {
                    m_Text = await response.Content.ReadAsStringAsync();
                    if (!response.IsSuccessStatusCode)
                    {
                        m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_Error = e.Message;
            }
            m_IsDone = true;
        }
    }
}
