using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace LorroNix.Tests
{
    // A visitor's browser: keeps its cookies and shows each redirect instead of following it.
    public sealed class Browser
    {
        private readonly HttpClient http;

        public Browser(SiteFixture site)
        {
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
            {
                BaseAddress = new Uri(site.BaseUrl)
            };
        }

        public HttpResponseMessage Get(string path) => http.GetAsync(path).Result;

        public HttpResponseMessage Post(string path, params string[] nameValuePairs)
        {
            var fields = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < nameValuePairs.Length; i += 2)
            {
                fields.Add(new KeyValuePair<string, string>(nameValuePairs[i], nameValuePairs[i + 1]));
            }
            return http.PostAsync(path, new FormUrlEncodedContent(fields)).Result;
        }

        // Posts a form the way the page does: with the anti-forgery token of the page it sits on.
        public HttpResponseMessage Submit(string pagePath, string action, params string[] nameValuePairs) =>
            Post(action, new[] { "__RequestVerificationToken", Token(Text(pagePath)) }.Concat(nameValuePairs).ToArray());

        public string Text(string path)
        {
            var response = Get(path);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Html(response);
        }

        // The page as the browser shows it: Mono encodes every non-ASCII letter as an HTML entity.
        public static string Html(HttpResponseMessage response) =>
            WebUtility.HtmlDecode(response.Content.ReadAsStringAsync().Result);

        public static string Token(string html) =>
            Regex.Match(html, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;

        public static string Location(HttpResponseMessage response) => response.Headers.Location?.OriginalString;
    }
}
