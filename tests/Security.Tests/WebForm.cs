/*
 * Stands in for a browser in the web tests: it fetches a page, scrapes the values its form would
 * post, lets a test change them, and posts them back. The constructor collects named inputs,
 * selects and textareas into Fields with regular expressions. Name maps a control ID to its full
 * posted name. Post adds the clicked button and goes through Send, which passes the same cookie
 * container each time so the server's session carries from page to page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Security.Tests
{
    /// <summary>
    /// A page of a running web application as a browser sees it: its HTML and the values its form
    /// would post. Post sends the form back as the button named would, in the same session.
    /// </summary>
    internal class WebForm
    {
        public readonly string Url;
        public readonly string Html;
        public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();
        private readonly CookieContainer cookies;

        private WebForm(string url, string html, CookieContainer cookies)
        {
            Url = url;
            Html = html;
            this.cookies = cookies;
            foreach (Match input in Regex.Matches(html, "<input[^>]*>", RegexOptions.IgnoreCase))
            {
                string name = Attribute(input.Value, "name");
                string type = (Attribute(input.Value, "type") ?? "text").ToLower();
                // Submit, image and button inputs are left out here; only the button named in Post
                // is sent, as a browser sends only the one clicked.
                if (name == null || type == "submit" || type == "image" || type == "button")
                    continue;
                // Checkboxes and radios count only when they carry a checked attribute; a checked
                // checkbox with no value posts "on".
                if ((type == "checkbox" || type == "radio") && !Regex.IsMatch(input.Value, "\\schecked(=|\\s|/|>)", RegexOptions.IgnoreCase))
                    continue;
                Fields[name] = HttpUtility.HtmlDecode(Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : ""));
            }
            foreach (Match select in Regex.Matches(html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                Match selected = Regex.Match(select.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected", RegexOptions.IgnoreCase);
                Match first = Regex.Match(select.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"", RegexOptions.IgnoreCase);
                // One pattern covers selected placed before or after value. Only one alternative
                // matches, so joining both groups gives its value. Without a selected option, the
                // first option's value is posted.
                if (selected.Success)
                    Fields[select.Groups[1].Value] = HttpUtility.HtmlDecode(selected.Groups[1].Value + selected.Groups[2].Value);
                else if (first.Success)
                    Fields[select.Groups[1].Value] = HttpUtility.HtmlDecode(first.Groups[1].Value);
            }
            // Textarea content is posted as written between the tags, after decoding.
            foreach (Match area in Regex.Matches(html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                Fields[area.Groups[1].Value] = HttpUtility.HtmlDecode(area.Groups[2].Value);
        }

        private static string Attribute(string tag, string name)
        {
            // Only double-quoted attributes preceded by whitespace are found; null means the
            // attribute is absent.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        public static WebForm Get(string url, CookieContainer cookies = null)
        {
            // A new container per Get starts a fresh session unless the caller passes one to
            // share.
            cookies = cookies ?? new CookieContainer();
            return Send(url, null, cookies);
        }

        /// <summary>
        /// The full name of the field whose name ends with the control's ID.
        /// </summary>
        public string Name(string id)
        {
            // An exact match wins; otherwise a name ending in "$" plus the ID, so "Submit" finds
            // "ctl00$Main$Submit". Buttons are not in Fields, so the HTML is searched next, and
            // with no match the ID itself is used.
            foreach (string name in Fields.Keys)
                if (name == id || name.EndsWith("$" + id))
                    return name;
            Match m = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            return m.Success ? m.Groups[1].Value : id;
        }

        public WebForm Set(string id, string value)
        {
            string name = Name(id);
            // A null value drops the field from the post.
            if (value == null)
                Fields.Remove(name);
            else
                Fields[name] = value;
            return this;
        }

        /// <summary>
        /// Posts the form back as a click on the button with that ID.
        /// </summary>
        public WebForm Post(string button)
        {
            StringBuilder body = new StringBuilder();
            foreach (KeyValuePair<string, string> field in Fields)
                body.Append(HttpUtility.UrlEncode(field.Key)).Append('=').Append(HttpUtility.UrlEncode(field.Value)).Append('&');
            if (button != null)
            {
                string name = Name(button);
                // The button posts its value attribute from the page, or "x" when none is found.
                Match value = Regex.Match(Html, "name=\"" + Regex.Escape(name) + "\"[^>]*value=\"([^\"]*)\"");
                body.Append(HttpUtility.UrlEncode(name)).Append('=').Append(HttpUtility.UrlEncode(value.Success ? value.Groups[1].Value : "x"));
            }
            return Send(Url, body.ToString(), cookies);
        }

        private static WebForm Send(string url, string body, CookieContainer cookies)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.CookieContainer = cookies;
            // Two minutes, in milliseconds.
            request.Timeout = 120000;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                using (Stream stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                // An error status arrives as a WebException; its body is read into the exception
                // message along with the URL.
                using (StreamReader error = new StreamReader(e.Response.GetResponseStream()))
                    throw new Exception(url + ": " + error.ReadToEnd());
            }
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                return new WebForm(response.ResponseUri.ToString(), reader.ReadToEnd(), cookies);
        }

        /// <summary>
        /// The page's text without its tags.
        /// </summary>
        public string Text
        {
            // Tags become spaces so words in adjacent elements stay apart, then entities are
            // decoded.
            get { return HttpUtility.HtmlDecode(Regex.Replace(Html, "<[^>]*>", " ")); }
        }
    }
}
