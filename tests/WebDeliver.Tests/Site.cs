/*
 * Starts the site with start.sh as a child process, on a scratch copy of src/ without its .db
 * files and on a free loopback port, then deletes the copy on Dispose. xUnit builds one `Site` for
 * the "site` collection and shares it across that collection's tests. `Browser` is a script-free
 * HTTP client with its own cookies. Its Get and Post record the last `Url` and `Html`, and Post
 * rebuilds and sends that page's form, so a page must be read before it is posted. `Captcha` reads
 * the admin login image by matching it against GIFs drawn for every four-digit code. `Sql` queries
 * the scratch database directly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace WebDeliver.Tests
{
    // The site as a person meets it: start.sh on a scratch copy of src/ with a fresh database and a free port.
    public class Site : IDisposable
    {
        /// <summary>
        /// Ends in a slash so relative paths resolve under it.
        /// </summary>
        public readonly string BaseUrl;
        readonly string root;
        readonly Process process;

        public Site()
        {
            // Climbs from the test output folder to the first ancestor that holds start.sh.
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "start.sh"))) repo = Path.GetDirectoryName(repo);
            // A GUID makes the scratch folder unique. The log file sits beside it as root +
            // ".log".
            root = Path.Combine(Path.GetTempPath(), "webdeliver-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(repo, "src"), root);
            // Port 0 lets the OS pick a free port. The listener is stopped so start.sh can bind
            // that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            // exec makes start.sh take over the bash process, so process.Id is the pid that
            // Dispose signals. All output goes to the log file.
            var info = new ProcessStartInfo("bash", "-c \"exec '" + repo + "/start.sh' " + port + " > '" + root + ".log' 2>&1\"") { UseShellExecute = false };
            info.EnvironmentVariables["WEBDELIVER_ROOT"] = root;
            process = Process.Start(info);
            // Polls every 500 ms, up to 240 times (about two minutes), until CheckImage.aspx
            // returns bytes. A failure is retried unless the process has exited; then the loop
            // stops and the log text is thrown.
            for (int i = 0; i < 240; i++)
            {
                Thread.Sleep(500);
                try { if (new Browser(this).Bytes("AboutAdmin/CheckImage.aspx").Length > 0) return; }
                catch (Exception) { if (process.HasExited) break; }
            }
            throw new Exception("the site did not start: " + File.ReadAllText(root + ".log"));
        }

        /// <summary>
        /// Copies the folder recursively, skipping .db files and obj folders.
        /// </summary>
        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                if (!file.EndsWith(".db")) File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                if (Path.GetFileName(dir) != "obj") Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        // Runs SQL on the scratch database, for what no page shows.
        public string Sql(string sql)
        {
            // The SQL is wrapped in double quotes on the sqlite3 command line, so it must not
            // contain double quotes itself. Output is read to the end before waiting, so a full
            // pipe cannot block the child.
            var info = new ProcessStartInfo("sqlite3", "'" + root + "/App_Data/WebDeliver.db' \"" + sql + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(info)) { string output = p.StandardOutput.ReadToEnd(); p.WaitForExit(); return output.Trim(); }
        }

        public void Dispose()
        {
            // Sends SIGTERM and waits up to 20 s before removing the files.
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit(20000);
            Directory.Delete(root, true);
            File.Delete(root + ".log");
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    // A browser without script: keeps the cookie, follows redirects, posts a page's form back.
    public class Browser
    {
        /// <summary>
        /// Every Browser has its own cookie container and therefore its own session.
        /// HttpClientHandler follows redirects by default.
        /// </summary>
        readonly HttpClient client;
        public string Html = "";
        public Uri Url;
        public System.Net.Http.Headers.HttpRequestHeaders Headers { get { return client.DefaultRequestHeaders; } }

        public Browser(Site site)
        {
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(site.BaseUrl) };
        }

        public string Get(string path)
        {
            return Read(client.GetAsync(path).Result);
        }

        public byte[] Bytes(string path)
        {
            // Leaves `Url` and `Html` untouched, so fetching the captcha does not replace the form
            // the next Post sends. It throws on an error status, which is what the start-up poll
            // catches.
            return client.GetByteArrayAsync(path).Result;
        }

        // Posts the form of the current page with its fields as a browser sends them, changed by `fields`.
        public string Post(params string[] fields)
        {
            var form = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input [^>]*>"))
            {
                string type = Attr(m.Value, "type"), name = Attr(m.Value, "name");
                // Skips nameless inputs, buttons, and any checkbox or radio input whose tag lacks
                // "checked" anywhere. A checkbox with no value sends "on"; other inputs with no
                // value send "".
                if (name == null || type == "submit" || type == "image" || ((type == "checkbox" || type == "radio") && !m.Value.Contains("checked"))) continue;
                form[name] = WebUtility.HtmlDecode(Attr(m.Value, "value") ?? (type == "checkbox" ? "on" : ""));
            }
            foreach (Match m in Regex.Matches(Html, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                // Matches only when selected="selected" comes right before value, otherwise falls
                // back to the first option. With no option at all, the field is sent as "".
                Match option = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!option.Success) option = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\"");
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
            }
            foreach (Match m in Regex.Matches(Html, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            // Arguments come in name/value pairs: Post("a", "1", "b", null) sets a to 1 and
            // removes b. An odd count throws.
            for (int i = 0; i < fields.Length; i += 2)
            {
                if (fields[i + 1] == null) form.Remove(fields[i]); else form[fields[i]] = fields[i + 1];
            }
            return Read(client.PostAsync(Url, new FormUrlEncodedContent(form)).Result);
        }

        static string Attr(string tag, string name)
        {
            // Needs whitespace before the name and a double-quoted value. So " type=" matches,
            // "datatype=" does not, and a single-quoted value gives null.
            Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : null;
        }

        string Read(HttpResponseMessage response)
        {
            // After redirects, RequestUri is the final address, which the next Post targets.
            Url = response.RequestMessage.RequestUri;
            Html = response.Content.ReadAsStringAsync().Result;
            return Html;
        }

        // Reads the captcha as a person does: draws every code as CheckImage.aspx does and finds the same GIF.
        static Dictionary<string, string> captchas;

        public string Captcha()
        {
            if (captchas == null)
            {
                var drawn = new Dictionary<string, string>();
                for (int i = 0; i < 10000; i++) drawn[Convert.ToBase64String(Draw(i.ToString("0000")))] = i.ToString("0000");
                captchas = drawn;
            }
            // An image matching none of the drawn codes throws KeyNotFoundException.
            return captchas[Convert.ToBase64String(Bytes("/AboutAdmin/CheckImage.aspx"))];
        }

        static byte[] Draw(string code)
        {
            // Size, font and colors must match the server's drawing byte for byte, or no key will
            // match.
            using (var bitmap = new Bitmap(10 * code.Length, 15, PixelFormat.Format32bppArgb))
            using (var g = Graphics.FromImage(bitmap))
            using (var ms = new MemoryStream())
            {
                g.FillRectangle(new SolidBrush(Color.White), new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                g.DrawString(code, new Font("宋体", 11, FontStyle.Bold), new SolidBrush(Color.DarkRed), 2f, 2f);
                bitmap.Save(ms, ImageFormat.Gif);
                return ms.ToArray();
            }
        }

        // Logs in at /AboutAdmin/login.aspx with the captcha read from its image.
        public string AdminLogin(string name, string password)
        {
            Get("/AboutAdmin/login.aspx");
            // Captcha runs after the Get and uses the same cookies, so the image belongs to this
            // login session. The form stays in `Html` because Bytes does not replace it.
            return Post("Login1$username", name, "Login1$password", password, "Login1$check", Captcha(), "Login1$Button1", "登录");
        }
    }
}
