/*
 * Runs the example web site for the tests and acts as a user's browser on it. Site finds the
 * folder holding example/start.sh and starts that script under bash on a free loopback port,
 * passing settings as environment variables. It reads the site's address from the script's first
 * output line and waits until Default.aspx answers. Browser keeps its own cookies, so each
 * instance is one session. It reads the form fields out of the current Html, posts them back the
 * way ASP.NET's postback script would and replaces Html with the answer. Every action therefore
 * works on the page the last one left.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace WebConfigurationLicense.Tests
{
    /// <summary>
    /// Starts the host example with the README's start script on a free loopback port, and stops it.
    /// </summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// Computed once, when the class is first used, by walking upward from the folder of the
        /// test binaries.
        /// </summary>
        public static readonly string Root = FindRoot();
        private readonly Process process;
        public string Url { get; }

        /// <summary>
        /// Each argument only adds an environment variable for the start script, and the defaults
        /// add none.
        /// </summary>
        public Site(string dataFile = null, bool olive = true)
        {
            // The port is read from a listener bound to port 0, which is then released so the
            // script can bind it.
            int port = FreePort();
            var start = new ProcessStartInfo("bash", Path.Combine(Root, "example", "start.sh")) { RedirectStandardOutput = true, RedirectStandardError = true };
            start.Environment["PORT"] = port.ToString();
            start.Environment["NO_BUILD"] = "1";
            if (dataFile != null)
                start.Environment["CONFIG_SERVER_DATA"] = Path.Combine(Root, "tests", "data", dataFile);
            if (!olive)
                start.Environment["OLIVE"] = "0";
            process = Process.Start(start);
            // Standard error is read and dropped so that a full pipe cannot stall the script.
            process.ErrorDataReceived += (s, e) => { };
            process.BeginErrorReadLine();
            // The script must print the site's base address as its first line. Page names are
            // appended to it directly, so it has to end with a slash.
            Url = process.StandardOutput.ReadLine();
            // Makes up to 120 tries, one second apart. A refused or timed-out request surfaces
            // from Result as an AggregateException, and a non-success status also means trying
            // again.
            for (int i = 0; i < 120; i++)
            {
                try
                {
                    using var client = new HttpClient { Timeout = TimeSpan.FromSeconds(120) };
                    if (client.GetAsync(Url + "Default.aspx").Result.IsSuccessStatusCode)
                        return;
                }
                catch (AggregateException) { }
                Thread.Sleep(1000);
            }
            throw new InvalidOperationException("The site did not start at " + Url);
        }

        /// <summary>
        /// Each call gives a new browser with new cookies, starting from Default.aspx.
        /// </summary>
        public Browser Open() => new Browser(Url);

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRoot()
        {
            string dir = AppContext.BaseDirectory;
            // If no folder holds the script, GetDirectoryName gives null at the file system root
            // and Path.Combine then throws ArgumentNullException.
            while (!File.Exists(Path.Combine(dir, "example", "start.sh")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        public void Dispose()
        {
            // Kill(true) ends the whole process tree, the server the script started as well as
            // bash.
            process.Kill(true);
            process.WaitForExit();
        }
    }

    /// <summary>
    /// A user's browser on the site: follows postback links and submits the form as a browser does.
    /// </summary>
    public class Browser
    {
        private readonly HttpClient client;
        private readonly string url;
        public string Html { get; private set; }

        public Browser(string a_url)
        {
            url = a_url;
            // Every Browser has its own cookie container and therefore its own ASP.NET session,
            // and each request may take up to 120 seconds.
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromSeconds(120) };
            Html = client.GetStringAsync(url + "Default.aspx").Result;
        }

        /// <summary>The page as a user reads it: text without tags, white space folded.</summary>
        public string Text => Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(Html, "<script.*?</script>", " ", RegexOptions.Singleline), "<[^>]+>", " ")), @"\s+", " ");

        /// <summary>Clicks the postback link whose text contains the given text, in the element with the given id.</summary>
        public Browser Click(string a_text, string a_within = null, string a_fileField = null, byte[] a_file = null)
        {
            // The search starts at the first id beginning with a_within and runs to the end of the
            // page, so links in later elements count too. An id prefix such as DetailViewMain also
            // matches DetailViewMain_Dialog1. An id that is not found makes Substring throw.
            string html = a_within == null ? Html : Html.Substring(Html.IndexOf("id=\"" + a_within, StringComparison.Ordinal));
            foreach (Match m in Regex.Matches(html, "<a[^>]*href=\"javascript:__doPostBack\\(([^)]*)\\)\"[^>]*>(.*?)</a>", RegexOptions.Singleline))
            {
                // The link's inner markup is stripped and decoded before the containment test. The
                // first link in page order wins, so "Hamburg" would also match a longer text
                // holding it.
                if (WebUtility.HtmlDecode(Regex.Replace(m.Groups[2].Value, "<[^>]+>", "")).Contains(a_text))
                {
                    // The href holds __doPostBack('target','argument') with its quotes encoded as
                    // &#39;, so it is decoded before the two quoted parts are read.
                    var args = Regex.Match(WebUtility.HtmlDecode(m.Groups[1].Value), "'(.*?)','(.*?)'");
                    // A file, when given, is always sent under the file name license.xml.
                    return PostBack(args.Groups[1].Value, args.Groups[2].Value, null, a_fileField, "license.xml", a_file);
                }
            }
            throw new InvalidOperationException("No link " + a_text);
        }

        /// <summary>Submits the form as a postback of the target, with the given fields changed.</summary>
        public Browser PostBack(string a_target, string a_argument = "", IDictionary<string, string> a_fields = null, string a_fileField = null, string a_fileName = null, byte[] a_file = null)
        {
            var fields = Fields(a_target, a_argument, a_fields);
            // Sends multipart form data, the encoding used for a form with a file upload. The file
            // part is added only when a field name is given.
            var content = new MultipartFormDataContent();
            foreach (var f in fields)
                content.Add(new StringContent(f.Value), f.Key);
            if (a_fileField != null)
                content.Add(new ByteArrayContent(a_file), a_fileField, a_fileName);
            // Html becomes the answer to the post. Returning this lets calls be chained on the
            // same page and session.
            Html = client.PostAsync(url + "Default.aspx", content).Result.Content.ReadAsStringAsync().Result;
            return this;
        }

        /// <summary>
        /// Posts the target asynchronously from the UpdatePanel that holds it, as the page's script does,
        /// applies the delta response to the page and returns it.
        /// </summary>
        public string AsyncPostBack(string a_target, string a_argument = "", IDictionary<string, string> a_fields = null)
        {
            var fields = Fields(a_target, a_argument, a_fields);
            // Reads the page's update panel list from its _updateControls script call, where each
            // entry is a panel's unique id prefixed with t.
            string panels = Regex.Match(Html, @"_updateControls\(\[([^\]]*)\]").Groups[1].Value;
            // A panel holds the target when the target starts with the panel's naming-container
            // prefix, the part up to its last $. The longest such panel is the innermost. For
            // target A$B$Grid with panels A$Up and A$B$Up, both prefixes A$ and A$B$ match, and
            // A$B$Up is taken.
            string panel = Regex.Matches(panels, "'t([^']+)'").Select(m => m.Groups[1].Value).Where(p => a_target.StartsWith(p.Substring(0, p.LastIndexOf('$') + 1))).MaxBy(p => p.Length);
            // The ScriptManager field is sent as panel|target. Together with __ASYNCPOST and the
            // X-MicrosoftAjax header, it asks the server for a delta instead of a full page.
            fields["ScriptManager"] = panel + "|" + a_target;
            fields["__ASYNCPOST"] = "true";
            var request = new HttpRequestMessage(HttpMethod.Post, url + "Default.aspx") { Content = new FormUrlEncodedContent(fields) };
            request.Headers.Add("X-MicrosoftAjax", "Delta=true");
            string delta = client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            // the delta is a row of length|type|id|content| entries
            for (int at = 0; at < delta.Length;)
            {
                // Splitting into at most four parts keeps any | inside the content in head[3], and
                // the content is then cut to its stated length.
                string[] head = delta.Substring(at).Split('|', 4);
                string content = head[3].Substring(0, int.Parse(head[0]));
                // Moves past the whole entry: the three head fields, their three separators, the
                // content and its closing |. For 5|updatePanel|P|hello| that is 1+11+1+3+5+1 = 22
                // characters.
                at += head[0].Length + head[1].Length + head[2].Length + 3 + content.Length + 1;
                // Only updatePanel and hiddenField entries change Html, and other entry types are
                // skipped. A hidden field matches only when its name attribute directly follows
                // type="hidden", and its new value is HTML-encoded into the attribute.
                if (head[1] == "updatePanel")
                {
                    // The panel's inner HTML starts after the > of its div's opening tag.
                    int start = Html.IndexOf('>', Html.IndexOf("<div id=\"" + head[2] + "\"", StringComparison.Ordinal)) + 1;
                    Match tag = null;
                    // Counts nested div tags until the closing tag that brings the depth to 0;
                    // that tag's start ends the replaced range.
                    for (int depth = 1, from = start; depth > 0; from = tag.Index + tag.Length)
                    {
                        tag = new Regex("<div\\b|</div>").Match(Html, from);
                        depth += tag.Value == "</div>" ? -1 : 1;
                    }
                    Html = Html.Substring(0, start) + content + Html.Substring(tag.Index);
                }
                else if (head[1] == "hiddenField")
                    Html = Regex.Replace(Html, "(<input type=\"hidden\" name=\"" + Regex.Escape(head[2]) + "\"[^>]*value=\")[^\"]*", m => m.Groups[1].Value + WebUtility.HtmlEncode(content));
            }
            // Returns the raw delta, for tests that check the server's answer itself.
            return delta;
        }

        /// <summary>Presses a submit button by its name.</summary>
        public Browser Press(string a_name, IDictionary<string, string> a_fields = null)
        {
            // A submit button counts as pressed when its name is posted with any value, and the
            // event target stays empty.
            var fields = new Dictionary<string, string>(a_fields ?? new Dictionary<string, string>()) { [a_name] = "x" };
            return PostBack("", "", fields);
        }

        /// <summary>The name of the first form field whose name ends with the given text.</summary>
        public string Field(string a_nameEnd) => Regex.Matches(Html, "name=\"([^\"]*)\"").Select(m => m.Groups[1].Value).First(n => n.EndsWith(a_nameEnd));

        /// <summary>The form's fields as a postback of the target sends them, with the given fields changed.</summary>
        private Dictionary<string, string> Fields(string a_target, string a_argument, IDictionary<string, string> a_fields)
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                string tag = m.Value;
                string name = Attribute(tag, "name"), type = Attribute(tag, "type") ?? "text";
                // Skips what a browser does not send: nameless inputs, buttons, file inputs, and
                // checkboxes or radios without "checked" in the tag. An input with no type counts
                // as text.
                if (name == null || type is "submit" or "button" or "image" or "file" || (type is "checkbox" or "radio" && !tag.Contains("checked")))
                    continue;
                fields[name] = Attribute(tag, "value") ?? "";
            }
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // A select sends its selected option, or else its first. Only options written with
                // value right after the option tag name, or right after selected="selected", are
                // seen.
                var selected = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!selected.Success)
                    selected = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\"");
                if (selected.Success)
                    fields[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(selected.Groups[1].Value);
            }
            fields["__EVENTTARGET"] = a_target;
            fields["__EVENTARGUMENT"] = a_argument;
            // The given fields override the page's own, and a null value removes that field from
            // the post.
            foreach (var f in a_fields ?? new Dictionary<string, string>())
                if (f.Value == null) fields.Remove(f.Key); else fields[f.Key] = f.Value;
            return fields;
        }

        private static string Attribute(string a_tag, string a_name)
        {
            // Requiring white space before the attribute name keeps, for example, data-name from
            // matching name. Found values are HTML-decoded.
            var m = Regex.Match(a_tag, "\\s" + a_name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }
    }
}
