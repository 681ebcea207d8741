// 还没有调用者的 MES 上传、Form1_Load 调用的窗口自适应，和作业依赖的规则
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using C_Windows_1;
using Newtonsoft.Json.Linq;
using SLC1_N;
using WindowsFormsApp1;
using Xunit;
using static Station;

/// <summary>
/// xUnit builds a new instance for each test and calls Dispose after it, so every test gets its own
/// empty folder under the temp path, created here and deleted with its contents afterwards.
/// </summary>
[Collection("station")]
public class RuleTests : IDisposable
{
    private readonly Station station;
    /// <summary>
    /// Eight hex characters of a new GUID keep the folders of separate tests and runs apart.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "rules-" + Guid.NewGuid().ToString("N").Substring(0, 8));

    public RuleTests(Station station)
    {
        this.station = station;
        Directory.CreateDirectory(dir);
    }

    public void Dispose() => Directory.Delete(dir, true);

    [Fact]
    public void Mes_UploadData_PostsJsonAndReturnsReply()
    {
        // Port 0 makes the system pick a free port; the probe is stopped at once so that
        // HttpListener can bind the same port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port; // 空闲端口
        probe.Stop();
        HttpListener server = new HttpListener();
        server.Prefixes.Add($"http://127.0.0.1:{port}/");
        server.Start();
        // The listener thread records method, path, content type and body of each request. Its
        // reply carries a running n, 1 for the first request and 2 for the second, so each
        // UploadData result shows which request it answered.
        BlockingCollection<string[]> requests = new BlockingCollection<string[]>();
        int count = 0;
        Thread thread = new Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext ctx = server.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    requests.Add(new[] { ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath, ctx.Request.ContentType, body });
                    byte[] reply = Encoding.UTF8.GetBytes("{\"result\":\"成功\",\"n\":" + ++count + "}");
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                }
            }
            catch (Exception) { } // 关闭监听后结束
        }) { IsBackground = true };
        thread.Start();
        try
        {
            MES mes = new MES("127.0.0.1", port.ToString());
            string res = mes.UploadData(new MES.MES_OUT_Data { code = "ABCDEFGH", result = "NG", TestPressure = "200.5", LeakValue = "12.3" });
            // UploadData must return the reply body unchanged.
            Assert.Equal("{\"result\":\"成功\",\"n\":1}", res);
            // TryTake waits up to 5000 ms for the request the listener recorded.
            Assert.True(requests.TryTake(out string[] r, 5000));
            Assert.Equal(new[] { "POST", "/XX/XXX/XXXX", "application/json" }, r.Take(3));
            JObject body = JObject.Parse(r[3]);
            // Each field of MES_OUT_Data must appear as a string property of the same name in the
            // JSON body.
            Assert.Equal(new[] { "ABCDEFGH", "NG", "200.5", "12.3" }, new[] { "code", "result", "TestPressure", "LeakValue" }.Select(k => (string)body[k]));

            // An MES_IN_Data upload goes to the same path, gets the second reply (n = 2), and its
            // fields must arrive as JSON too.
            Assert.Equal("{\"result\":\"成功\",\"n\":2}", mes.UploadData(new MES.MES_IN_Data { code = "测试码01", testtime = "2" }));
            Assert.True(requests.TryTake(out r, 5000));
            Assert.Equal(new[] { "/XX/XXX/XXXX", "测试码01", "2" }, new[] { r[1], (string)JObject.Parse(r[3])["code"], (string)JObject.Parse(r[3])["testtime"] });
        }
        finally
        {
            // Closing the listener makes the pending GetContext throw, which ends the listener
            // thread.
            server.Close();
        }
    }

    [Fact]
    public void WindowAutoResizer_ResizeScalesControlBounds()
    {
        Form form = null;
        Button button = null;
        try
        {
            UI(() =>
            {
                // The form is shown and set to 400x300 again before WindowAutoResizer is created,
                // so the resizer starts from a known size.
                form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(400, 300) };
                button = new Button { Bounds = new Rectangle(40, 30, 100, 50), Font = new Font(FontFamily.GenericSansSerif, 10f) };
                form.Controls.Add(button);
                form.Show();
                form.Size = new Size(400, 300);
                new WindowAutoResizer(form);
                form.Size = new Size(800, 450);
            });
            // Scale factors come from the size the form actually got rather than from 800x450, so
            // the check still holds if the system limits the window; at exactly 800x450, w = 2 and
            // h = 1.5.
            float w = UI(() => form.Width) / 400f, h = UI(() => form.Height) / 300f;
            Assert.True(w > 1.5f && h > 1.2f, $"窗口没有变大 {w} {h}");
            // x and width scale by w, y and height by h, each truncated to int; with w = 2 and h =
            // 1.5 this gives (80, 45, 200, 75).
            Rectangle expected = new Rectangle((int)(40 * w), (int)(30 * h), (int)(100 * w), (int)(50 * h));
            Assert.True(WaitUntil(() => UI(() => button.Bounds) == expected, 5000), $"{UI(() => button.Bounds)} != {expected}");
            // The font scales by the height factor only and is compared to two decimal places, so
            // 10 becomes 15 at h = 1.5.
            Assert.Equal(10f * h, UI(() => button.Font.Size), 2);
        }
        finally
        {
            UI(() => form?.Dispose());
        }
    }

    [Fact]
    public void JsonConfig_BadFileBecomesEmpty_WrongTypeGivesDefault()
    {
        string file = Path.Combine(dir, "cfg", "bad.json");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        // A truncated JSON file must load as an empty config, and the file itself must be
        // rewritten as an empty object.
        File.WriteAllText(file, "{ \"a\": 1,");
        JsonConfig config = new JsonConfig(file);
        Assert.Empty(config.GetAllValues());
        Assert.Empty(JObject.Parse(File.ReadAllText(file)));

        // A new instance reads the file, so both values must have been saved to disk. Asked for an
        // int, the string "abc" gives the default 7; asked for a string, it gives "abc".
        config.SetValue("n", "abc");
        config.SetValue("ok", 5);
        JsonConfig reread = new JsonConfig(file);
        Assert.Equal(7, reread.GetValue("n", 7));
        Assert.Equal("abc", reread.GetValue("n", ""));
        Assert.Equal(5, reread.GetValue("ok", 0));
    }

    [Fact]
    public void ProductionRecord_CountsSurviveNewInstance()
    {
        string file = Path.Combine(dir, "prod.json");
        ProductionRecord record = new ProductionRecord(file);
        // With nothing counted yet, the rate is 0 rather than an error.
        Assert.Equal(0.0, record.GetOKRate());
        for (int i = 0; i < 3; i++) record.AddOK();
        for (int i = 0; i < 4; i++) record.AddNG();

        ProductionRecord again = new ProductionRecord(file);
        // Rates are percentages rounded to two places: 3 of 7 gives 42.857, rounded to 42.86, and
        // 4 of 7 gives 57.14.
        Assert.Equal((7, 3, 4, 42.86, 57.14), (again.GetTotal(), again.GetOK(), again.GetNG(), again.GetOKRate(), again.GetNGRate()));
    }

    [Fact]
    public void SaomaClient_LostScannerIsReported()
    {
        TcpListener scanner = new TcpListener(IPAddress.Loopback, 0);
        scanner.Start();
        BlockingCollection<string> status = new BlockingCollection<string>();
        // The last delegate adds each status text to status, which the wait below searches for 断开.
        SaomaClient client = new SaomaClient("127.0.0.1", ((IPEndPoint)scanner.LocalEndpoint).Port, 8, _ => { }, _ => { }, status.Add);
        try
        {
            Assert.True(client.Connect());
            // The one connection is accepted and closed at once, and the listener is stopped, so
            // the scanner disappears.
            scanner.AcceptTcpClient().Close();
            scanner.Stop();
            // 主窗口的 timer_SaomaStart 每秒发一次启动命令：扫码枪断开后发送失败即报告
            Assert.True(WaitUntil(() => { client.SendStartCommand(); return status.Any(s => s.Contains("断开")); }, 5000), string.Join(" / ", status));
        }
        finally
        {
            client.Dispose();
            scanner.Stop();
        }
    }

    [Fact]
    public void SelnoviaLog_DisabledLevelsWriteNothing_ClearOldLogsRemovesOnlyOld()
    {
        selnoviaLog log = selnoviaLog.Instance;
        // The shared log's folder and level switches are saved so that the finally block can
        // restore them for other tests.
        string oldDir = Field<string>(log, "logDir");
        bool[] levels = { log.IsDebugEnabled, log.IsInfoEnabled, log.IsWarningEnabled, log.IsErrorEnabled, log.IsXXXEnabled };
        try
        {
            // With every level off, none of the six calls may create a file, MESDebug included,
            // though it has no switch of its own.
            log.Initialize(dir: dir, isDebugEnabled: false, isInfoEnabled: false, isWarningEnabled: false, isErrorEnabled: false, isXXXEnabled: false);
            log.Debug("d"); log.Info("i"); log.Warning("w"); log.Error("e"); log.XXX("x"); log.MESDebug("m");
            Assert.Empty(Directory.GetFiles(dir));

            // The file is still found in dir, so arguments left out of Initialize do not reset the
            // folder, and rule-info must be absent with only errors enabled.
            log.Initialize(isErrorEnabled: true);
            log.Info("rule-info");
            log.Error("rule-error", new InvalidOperationException("boom"));
            string text = File.ReadAllText(Path.Combine(dir, $"log_{DateTime.Now:yyyyMMdd}.log"));
            Assert.Contains("[ERROR] rule-error", text);
            // The exception's message is written as "Message: " followed by the text.
            Assert.Contains("Message: boom", text);
            Assert.DoesNotContain("rule-info", text);

            // These cases pin down the 30-day rule. Only names beginning with log_ are touched. A
            // yyyyMMdd date in the name decides the age: the log_ file dated 5 days ago survives a
            // 60-day-old write time. Without a date, the last write time decides: log_backup.log
            // goes and log_recent.log stays.
            string[] old = { "log_20000101.log", "log_20000101.log.2", "log_backup.log" };
            string[] keep = { $"log_{DateTime.Now.AddDays(-5):yyyyMMdd}.log", "log_recent.log", "other_20000101.log" };
            foreach (string name in old.Concat(keep))
            {
                File.WriteAllText(Path.Combine(dir, name), name);
                File.SetLastWriteTime(Path.Combine(dir, name), name.Contains("recent") ? DateTime.Now : DateTime.Now.AddDays(-60));
            }
            log.ClearOldLogs(30);
            Assert.All(old, name => Assert.False(File.Exists(Path.Combine(dir, name)), name));
            Assert.All(keep, name => Assert.True(File.Exists(Path.Combine(dir, name)), name));
        }
        finally
        {
            // Restores the saved folder and all five level switches on the singleton.
            log.Initialize(dir: oldDir, isDebugEnabled: levels[0], isInfoEnabled: levels[1], isWarningEnabled: levels[2], isErrorEnabled: levels[3], isXXXEnabled: levels[4]);
        }
    }

    [Fact]
    public void LeakNG_ARP_MapsTesterCodes()
    {
        string[] expected = { "超出充气上限", "超出充气下限", "超出平衡压差上限", "超出平衡压差下限", "平衡超出充气压力上限", "平衡超出充气压力下限" };
        // Codes 5000.00 to 5005.00 map in order to the six messages in expected.
        for (int i = 0; i < 6; i++)
            Assert.Equal(expected[i], Call(station.Main, "LeakNG_ARP", $"500{i}.00"));
        // 2500.00 is not one of those codes and gives "--".
        Assert.Equal("--", Call(station.Main, "LeakNG_ARP", "2500.00"));
    }
}
