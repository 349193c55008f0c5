// FeedServer: a stand-in for the maker's feed servers, for running and testing the program here.
// It answers, on 127.0.0.1 only, the config file, getDataFeed, getMarketStatus, getRefreshRate
// and the chart GIFs, all computed from prices.csv, feedserver.ini and the clock. It takes both
// origin-form requests (GET /path) and proxy-form ones (GET http://host/path), so the program can
// reach it through http_proxy=http://127.0.0.1:<port>. CONNECT is refused; anything else is 404.
//
// Usage: mono FeedServer.exe [--port N] [--prices FILE] [--settings FILE]   (or a bare port number)
// Without --prices/--settings, prices.csv and feedserver.ini are looked for in the exe's folder
// and then in each folder above it, so a build in bin/Debug/net48 reads the files in stubs/FeedServer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace FeedServer
{
    internal static class Program
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly string[] Precious = { "AU", "AG", "PT", "PD", "RH" };
        static readonly string[] Base = { "CU", "NI", "AL", "ZN", "PB", "UR" };
        static readonly string[] OilIndices = { "CL", "DJI", "IXIC", "SPX", "USDX", "NYA", "GSPTSE", "N225", "XAU", "HUI", "GOX", "JGLDX", "SPTTGD", "GFMS" };
        static readonly string[] Currencies = { "USD", "CAD", "INR", "AUD", "EUR", "GBP", "JPY", "CHF", "ZAR", "CNY", "BRL", "MXN", "HKD", "RUB" };
        static readonly object DrawLock = new object();
        static string pricesPath, settingsPath;
        static int port;

        class Quote { public string Symbol; public double Spread; public double? Low, High; public List<double> Closes = new List<double>(); }

        static int Main(string[] args)
        {
            int? portArg = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length) portArg = int.Parse(args[++i], Inv);
                else if (args[i] == "--prices" && i + 1 < args.Length) pricesPath = Path.GetFullPath(args[++i]);
                else if (args[i] == "--settings" && i + 1 < args.Length) settingsPath = Path.GetFullPath(args[++i]);
                else if (Regex.IsMatch(args[i], @"^\d+$")) portArg = int.Parse(args[i], Inv);
                else { Console.Error.WriteLine("usage: FeedServer.exe [--port N] [--prices FILE] [--settings FILE]"); return 2; }
            }
            pricesPath = pricesPath ?? FindNearExe("prices.csv");
            settingsPath = settingsPath ?? FindNearExe("feedserver.ini");
            int settingsPort;
            port = portArg ?? (int.TryParse(Setting("port"), NumberStyles.Integer, Inv, out settingsPort) ? settingsPort : 8765);

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port; // --port 0 picks a free port
            Console.Error.WriteLine("prices: " + pricesPath + "  settings: " + settingsPath);
            Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(_ => Handle(client));
            }
        }

        /// <summary>The exe's folder, then each folder above it; the exe's folder if found nowhere.</summary>
        static string FindNearExe(string name)
        {
            string start = AppDomain.CurrentDomain.BaseDirectory;
            for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, name))) return Path.Combine(dir.FullName, name);
            return Path.Combine(start, name);
        }

        // ---------------------------------------------------------------- HTTP

        static void Handle(TcpClient client)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = 10000;
                    NetworkStream stream = client.GetStream();
                    string head = ReadHead(stream);
                    if (head == null) return;
                    string[] parts = head.Split(new[] { "\r\n" }, StringSplitOptions.None)[0].Split(' ');
                    int status; string type; byte[] body;
                    if (parts.Length < 3) { status = 400; type = "text/plain"; body = Encoding.ASCII.GetBytes("bad request\n"); }
                    else if (parts[0] != "GET") { status = 405; type = "text/plain"; body = Encoding.ASCII.GetBytes(parts[0] + " not allowed\n"); }
                    else Route(parts[1], out status, out type, out body);
                    Console.Error.WriteLine("{0:HH:mm:ss} {1} {2} -> {3}", DateTime.Now, parts[0], parts.Length > 1 ? parts[1] : "", status);
                    string reason = status == 200 ? "OK" : status == 404 ? "Not Found" : status == 405 ? "Method Not Allowed" : status == 400 ? "Bad Request" : "Internal Server Error";
                    string header = "HTTP/1.1 " + status + " " + reason + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length
                        + "\r\nCache-Control: no-cache\r\nConnection: close\r\n\r\n";
                    byte[] h = Encoding.ASCII.GetBytes(header);
                    stream.Write(h, 0, h.Length);
                    stream.Write(body, 0, body.Length);
                    stream.Flush();
                    client.Client.Shutdown(SocketShutdown.Send);
                }
                catch (Exception ex) { Console.Error.WriteLine("connection error: " + ex.Message); }
            }
        }

        /// <summary>Reads the request line and headers, up to the empty line; null if the peer sent nothing.</summary>
        static string ReadHead(NetworkStream stream)
        {
            var buf = new List<byte>();
            while (buf.Count < 65536)
            {
                int b = stream.ReadByte();
                if (b < 0) break;
                buf.Add((byte)b);
                int n = buf.Count;
                if (n >= 4 && buf[n - 4] == '\r' && buf[n - 3] == '\n' && buf[n - 2] == '\r' && buf[n - 1] == '\n') break;
            }
            return buf.Count == 0 ? null : Encoding.ASCII.GetString(buf.ToArray());
        }

        static void Route(string target, out int status, out string type, out byte[] body)
        {
            status = 200; type = "text/plain; charset=utf-8"; body = null;
            Uri uri;
            // Proxy form carries an absolute URI; origin form only the path. Either way only the path counts.
            if (!Uri.TryCreate(target.StartsWith("/") ? "http://127.0.0.1" + target : target, UriKind.Absolute, out uri))
            { status = 400; body = Encoding.ASCII.GetBytes("bad request target\n"); return; }
            string path = Uri.UnescapeDataString(uri.AbsolutePath);
            var query = ParseQuery(uri.Query);
            string text = null;
            Match m;
            try
            {
                if (Regex.IsMatch(path, @"^/kcast/kcastwindows3/config_[^/]*\.cfg$")) text = Config();
                else if (path == "/getDataFeed") text = DataFeed(query.ContainsKey("symbol") ? query["symbol"] : "");
                else if (path == "/getMarketStatus") text = MarketStatus(NewYorkNow()) + "\r\n";
                else if (path == "/getRefreshRate") text = (query.ContainsKey("group") ? query["group"] : "PM") + "," + MinRefresh() + "\r\n";
                else if ((m = Regex.Match(path, @"^/live/(\w+)/438_235/(.+)\.gif$")).Success && (body = Chart(m.Groups[1].Value, m.Groups[2].Value)) != null)
                    type = "image/gif";
            }
            catch (Exception ex) { status = 500; text = ex.Message + "\n"; Console.Error.WriteLine(ex); }
            if (body == null && text == null) { status = 404; text = "not found\n"; }
            if (body == null) body = Encoding.UTF8.GetBytes(text);
        }

        static Dictionary<string, string> ParseQuery(string q)
        {
            var d = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in q.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0) d[Uri.UnescapeDataString(pair.Substring(0, eq))] = Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' '));
            }
            return d;
        }

        // ---------------------------------------------------------------- settings and data

        /// <summary>All values of a key in the settings file (read anew at each call).</summary>
        static List<string> Settings(string key)
        {
            var values = new List<string>();
            if (!File.Exists(settingsPath)) return values;
            foreach (string raw in File.ReadAllLines(settingsPath))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq <= 0) continue;
                if (line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase)) values.Add(line.Substring(eq + 1).Trim());
            }
            return values;
        }

        static string Setting(string key) { return Settings(key).LastOrDefault(); }

        static int MinRefresh()
        {
            int s;
            return int.TryParse(Setting("minrefresh"), NumberStyles.Integer, Inv, out s) && s > 0 && 60 % s == 0 ? s : 30;
        }

        static Dictionary<string, Quote> LoadPrices()
        {
            var quotes = new Dictionary<string, Quote>(StringComparer.OrdinalIgnoreCase);
            foreach (string raw in File.ReadAllLines(pricesPath))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                try
                {
                    string[] f = line.Split(',').Select(s => s.Trim()).ToArray();
                    var q = new Quote { Symbol = f[0].ToUpperInvariant() };
                    q.Spread = f[1].Length > 0 ? double.Parse(f[1], Inv) : 0;
                    if (f[2].Length > 0) q.Low = double.Parse(f[2], Inv);
                    if (f[3].Length > 0) q.High = double.Parse(f[3], Inv);
                    for (int i = 4; i < f.Length; i++) if (f[i].Length > 0) q.Closes.Add(double.Parse(f[i], Inv));
                    if (q.Closes.Count == 0) throw new FormatException("no closes");
                    quotes[q.Symbol] = q;
                }
                catch (Exception ex) { Console.Error.WriteLine("prices: skipped line '" + line + "': " + ex.Message); }
            }
            return quotes;
        }

        static string Num(double x) { return (Math.Round(x, 6) + 0.0).ToString("0.######", Inv); }

        /// <summary>New York time now, or the fixed time of the "now" setting.</summary>
        static DateTime NewYorkNow()
        {
            DateTime fixedNow;
            if (DateTime.TryParse(Setting("now"), Inv, DateTimeStyles.None, out fixedNow)) return fixedNow;
            TimeZoneInfo tz;
            try { tz = TimeZoneInfo.FindSystemTimeZoneById("America/New_York"); }
            catch (Exception) { tz = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time"); }
            return TimeZoneInfo.ConvertTimeFromUtc(DateTime.UtcNow, tz);
        }

        // ---------------------------------------------------------------- answers

        static string Config()
        {
            string self = "http://127.0.0.1:" + port + "/";
            var sb = new StringBuilder();
            sb.Append("[Refresh rate]\r\n").Append(Setting("refresh") ?? "600").Append("\r\n");
            sb.Append("[Data]\r\n").Append(self).Append("\r\n");
            sb.Append("[charts]\r\n").Append(self).Append("\r\n");
            sb.Append("[Banners]\r\nBase=").Append(self).Append("banners/\r\n");
            string[] locales = { "en", "fr", "zh-CN", "zh-TW" };
            for (int i = 0; i < locales.Length; i++)
                for (int spot = 1; spot <= 2; spot++)
                    sb.AppendFormat("{0},{1},320,{1}_{0}.jpg,1\r\n", i * 2 + spot, locales[i]);
            sb.Append("[Update]\r\n").Append(Setting("update") ?? "0,,").Append("\r\n");
            sb.Append("[Notification]\r\n");
            foreach (string n in Settings("notification")) if (n.Length > 0) sb.Append(n).Append("\r\n");
            return sb.ToString();
        }

        /// <summary>One line per requested symbol, in request order. A symbol with no line in
        /// prices.csv is skipped (logged on stderr): the program reads 39 lines, so it then falls
        /// back to its placeholders, the same as it would with a line it can't match.</summary>
        static string DataFeed(string symbols)
        {
            var quotes = LoadPrices();
            string ts = NewYorkNow().ToString("yyyy-MM-ddTHH:mm:ss", Inv);
            var sb = new StringBuilder();
            foreach (string s in symbols.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string sym = s.Trim().ToUpperInvariant();
                Quote q;
                if (!quotes.TryGetValue(sym, out q)) { Console.Error.WriteLine("getDataFeed: no prices for " + sym + ", skipped"); continue; }
                double cur = q.Closes[q.Closes.Count - 1];
                double prev = q.Closes.Count > 1 ? q.Closes[q.Closes.Count - 2] : cur;
                double change = cur - prev;
                string pct = (prev == 0 ? 0 : Math.Round(change / prev * 100, 2) + 0.0).ToString("0.00", Inv);
                var f = new List<string> { sym, ts };
                if (Precious.Contains(sym) || Base.Contains(sym))
                {
                    double low = Math.Min(q.Low ?? Math.Min(prev, cur), cur), high = Math.Max(q.High ?? Math.Max(prev, cur), cur + q.Spread);
                    f.AddRange(new[] { Num(cur), Num(cur + q.Spread), Num(change), pct, Num(low), Num(high) });
                }
                else if (Currencies.Contains(sym))
                    f.AddRange(new[] { Num(cur - q.Spread / 2), Num(cur + q.Spread / 2), Num(change), pct });
                else
                    f.AddRange(new[] { Num(cur), Num(change), pct });
                sb.Append(string.Join(",", f)).Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>Trading week: opens Sunday 18:00, closes Friday 17:00, New York wall clock.
        /// Time left is rounded up to whole minutes (DST shifts inside the span are ignored).</summary>
        internal static string MarketStatus(DateTime ny)
        {
            const int week = 7 * 24 * 3600, open = 18 * 3600, close = 5 * 24 * 3600 + 17 * 3600;
            int now = (int)ny.DayOfWeek * 24 * 3600 + (int)ny.TimeOfDay.TotalSeconds;
            bool isOpen = now >= open && now < close;
            int left = isOpen ? close - now : (now < open ? open - now : open + week - now);
            int minutes = (left + 59) / 60, h = minutes / 60, m = minutes % 60;
            string time = h > 0 && m > 0 ? h + "hr." + m + "min" : m == 0 ? h + "hr." : m + "min.";
            return (isOpen ? "OPEN," : "CLOSED,") + time;
        }

        // ---------------------------------------------------------------- charts

        static readonly string[] Periods = { "24h", "3d", "30d", "60d", "180d", "365d", "1825d", "3650d" };
        static readonly string[] MetalNames = { "gold", "silver", "platinum", "palladium", "rhodium" };

        /// <summary>The GIF for live/{folder}/438_235/{file}.gif, or null if the name is not a chart.</summary>
        static byte[] Chart(string folder, string file)
        {
            string sym, period, unit = null;
            Func<double, double, double> convert = (v, rate) => v;
            string cur = null;
            Match m;
            string per = "(" + string.Join("|", Periods) + ")";
            int pm = Array.IndexOf(MetalNames, folder);
            if (pm >= 0 && (m = Regex.Match(file, "^(" + Precious[pm].ToLowerInvariant() + ")_" + per + "_([A-Z]{3})_(oz|g|kg)$")).Success)
            {
                sym = Precious[pm]; period = m.Groups[2].Value; cur = m.Groups[3].Value; unit = m.Groups[4].Value;
                if (!Currencies.Contains(cur)) return null;
                double perOz = unit == "g" ? 1 / 31.1034768 : unit == "kg" ? 1000 / 31.1034768 : 1;
                convert = (v, rate) => v * rate * perOz;
                unit = cur + "/" + unit;
            }
            else if (folder == "base" && (m = Regex.Match(file, "^(cu|ni|al|zn|pb|ur)_" + per + "_usd_(lb|kg|ton)$")).Success)
            {
                sym = m.Groups[1].Value.ToUpperInvariant(); period = m.Groups[2].Value; unit = m.Groups[3].Value;
                double perLb = unit == "kg" ? 1 / 0.45359237 : unit == "ton" ? 1 / 0.00045359237 : 1;
                convert = (v, rate) => v * perLb;
                unit = "USD/" + unit;
            }
            else if (folder == "indexes" && (m = Regex.Match(file, "^([A-Z0-9]+)_" + per + "$")).Success && OilIndices.Contains(m.Groups[1].Value))
            {
                sym = m.Groups[1].Value; period = m.Groups[2].Value;
            }
            else if (folder == "exch" && (m = Regex.Match(file, "^" + per + "-([A-Z]{3})$")).Success && Currencies.Contains(m.Groups[2].Value))
            {
                sym = m.Groups[2].Value; period = m.Groups[1].Value; unit = sym + " per USD";
            }
            else return null;

            var quotes = LoadPrices();
            Quote q, rateQ = null;
            if (!quotes.TryGetValue(sym, out q) || (cur != null && !quotes.TryGetValue(cur, out rateQ))) return null;
            // N-day period: the last N+1 daily closes (24h: the last 2), as many as the file has.
            int days = period == "24h" ? 1 : int.Parse(period.TrimEnd('d'), Inv);
            int n = Math.Min(days + 1, q.Closes.Count), skip = q.Closes.Count - n;
            var values = new List<double>();
            for (int i = 0; i < n; i++)
            {
                double rate = 1;
                if (rateQ != null) // the currency close of the same day, counted from the newest
                {
                    int back = n - 1 - i, ri = rateQ.Closes.Count - 1 - back;
                    rate = rateQ.Closes[Math.Max(0, ri)];
                }
                values.Add(convert(q.Closes[skip + i], rate));
            }
            string title = sym + "  " + period + (unit != null ? "  " + unit : "");
            lock (DrawLock) return Draw(title, values);
        }

        static byte[] Draw(string title, List<double> values)
        {
            const int W = 438, H = 235, L = 64, T = 30, R = 426, B = 208;
            if (values.Count == 1) values.Add(values[0]);
            double min = values.Min(), max = values.Max();
            if (max - min < 1e-9) { double pad = Math.Abs(max) * 0.01 + 1e-6; min -= pad; max += pad; }
            double range = max - min;
            double mag = Math.Max(Math.Abs(min), Math.Abs(max));
            string fmt = mag >= 1000 ? "#,0" : mag >= 10 ? "0.00" : "0.0000";
            using (var bmp = new Bitmap(W, H))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 8f))
            using (var bold = new Font(FontFamily.GenericSansSerif, 10f, FontStyle.Bold))
            using (var grid = new Pen(Color.Gainsboro))
            using (var line = new Pen(Color.FromArgb(0, 90, 160), 2f))
            {
                g.Clear(Color.White);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.DrawString(title, bold, Brushes.Black, L, 6);
                string last = values[values.Count - 1].ToString(fmt, Inv);
                SizeF lastSize = g.MeasureString(last, bold);
                g.DrawString(last, bold, Brushes.DarkBlue, R - lastSize.Width, 6);
                for (int i = 0; i <= 4; i++)
                {
                    float y = B - (B - T) * i / 4f;
                    g.DrawLine(grid, L, y, R, y);
                    string label = (min + range * i / 4).ToString(fmt, Inv);
                    g.DrawString(label, font, Brushes.DimGray, L - 4 - g.MeasureString(label, font).Width, y - 7);
                }
                g.DrawRectangle(Pens.Gray, L, T, R - L, B - T);
                var pts = values.Select((v, i) => new PointF(L + (R - L) * i / (float)(values.Count - 1), (float)(B - (v - min) / range * (B - T)))).ToArray();
                g.DrawLines(line, pts);
                g.DrawString("-" + (values.Count - 1) + "d", font, Brushes.DimGray, L, B + 4);
                g.DrawString("now", font, Brushes.DimGray, R - g.MeasureString("now", font).Width, B + 4);
                using (var ms = new MemoryStream())
                {
                    bmp.Save(ms, ImageFormat.Gif);
                    return ms.ToArray();
                }
            }
        }
    }
}
