// Stand-in for Unity's WWW: a real HTTP GET through HttpClient and its own proxy setting, done when constructed.
using System;
using System.Net.Http;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        public string error { get; }

        public WWW(string url)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult())
                    if (!response.IsSuccessStatusCode)
                        error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public override bool keepWaiting { get { return false; } }
    }
}
