/*
 * 测试共用的工位：一个设备模拟器（stubs/Simulator）和由 Program.Main 在 STA 线程上打开的主窗口，
 * 工作目录是一个临时文件夹，config.json 来自 stubs/Simulator/config.json（测试时间改短）。
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DeviceSimulator;
using Newtonsoft.Json.Linq;
using SLC1_N;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds the work folder and config, starts the simulator, then runs the application on its own UI
/// thread.
/// </summary>
public sealed class Station
{
    /// <summary>
    /// A new temp folder per run, named with eight hex characters of a GUID.
    /// </summary>
    public static readonly string WorkDir = Path.Combine(Path.GetTempPath(), "slc1n-" + Guid.NewGuid().ToString("N").Substring(0, 8));
    public readonly Simulator Sim;
    public Form1 Main => Form1.f1;
    /// <summary>主窗口启动时有焦点的控件</summary>
    public Control StartFocus;

    public Station()
    {
        Directory.CreateDirectory(WorkDir);
        // config.json is read by relative path, so the current directory must point here before
        // the simulator or the application starts.
        Environment.CurrentDirectory = WorkDir;
        JObject config = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "station.json")));
        // Results go to WorkDir/out, where StationTests looks for them. Excel output stays off
        // unless a test turns it on.
        config["FilePath"] = Path.Combine(WorkDir, "out");
        config["Excel"] = false;
        for (int ch = 1; ch <= 4; ch++)
        {
            // Parameter 1 of every channel gets short times. StationTests expects full time "1" to
            // reach the tester as register value 10.
            config[$"{ch}Pfulltime1"] = "1";
            config[$"{ch}Pbalantime1"] = "0";
            config[$"{ch}Ptesttime1"] = "1";
            config[$"{ch}Pexhausttime1"] = "0";
        }
        File.WriteAllText("config.json", config.ToString());
        // Created only after config.json is written, since it is given that path.
        Sim = new Simulator("config.json");
        Sim.Start();
        // Program.Main is private and static, so it is invoked by reflection. The thread is STA
        // for WinForms, and background so it does not keep the test process alive.
        Thread ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null)) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        // Allows up to 30 seconds for the main window to be shown and its channel 4 client to run.
        Assert.True(WaitUntil(() => Form1.f1 != null && Form1.f1.Visible && Form1.f1.LL28CH4client?.isRunning == true, 30000), "主窗口未启动");
        // Captures the control that has focus at start; the keyboard wedge test sends keys to it.
        Assert.True(WaitUntil(() => (StartFocus = UI(() => Main.ActiveControl)) != null), "主窗口没有焦点");
    }

    /// <summary>
    /// Polls every 50 ms and returns false instead of throwing, checking once more after the
    /// deadline. Assert.False(WaitUntil(c, 1500)) therefore means c stayed false for the whole 1.5
    /// s.
    /// </summary>
    public static bool WaitUntil(Func<bool> condition, int timeoutMs = 15000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
        while (DateTime.Now < end)
        {
            if (condition()) return true;
            Thread.Sleep(50);
        }
        return condition();
    }

    /// <summary>在主窗口的界面线程上执行</summary>
    public static T UI<T>(Func<T> func) => (T)Form1.f1.Invoke(func);

    /// <summary>
    /// Control.Invoke runs the action on Form1.f1's thread and blocks the caller until it has
    /// finished.
    /// </summary>
    public static void UI(Action action) => Form1.f1.Invoke(action);

    /// <summary>调用私有方法（控件事件处理等），在界面线程上</summary>
    public static object Call(object target, string method, params object[] args) =>
        UI(() => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args));

    /// <summary>
    /// Passes a null sender and EventArgs.Empty, as an ordinary event handler expects.
    /// </summary>
    public static object Click(object target, string handler) => Call(target, handler, null, EventArgs.Empty);

    /// <summary>
    /// Reads the field on the calling thread, not through UI.
    /// </summary>
    public static T Field<T>(object target, string name) =>
        (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);

    public static void SetField(object target, string name, object value) =>
        target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

    /// <summary>
    /// Searches all nested controls and takes the first match; a name that is not found throws.
    /// </summary>
    public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

    public static string Text(Control parent, string name) => UI(() => Find<Control>(parent, name).Text);

    /// <summary>等一个消息框出现，按下给定的按钮，返回它的文字</summary>
    public static string AnswerMessageBox(DialogResult answer = DialogResult.OK, int timeoutMs = 10000)
    {
        Form box = null;
        // Looks among the open forms for one whose type is named MessageBoxForm.
        Assert.True(WaitUntil(() => (box = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, timeoutMs), "没有消息框");
        return (string)box.Invoke(new Func<string>(() =>
        {
            string text = Field<string>(box, "msgbox_text");
            // Picks the button whose text equals the DialogResult name, such as "Yes". If there is
            // no such button, the box is simply closed.
            Button button = Field<Button[]>(box, "buttons")?.FirstOrDefault(b => b?.Text == answer.ToString());
            if (button != null) button.PerformClick(); else box.Close();
            return text;
        }));
    }

    /// <summary>运行一个会弹出消息框的处理程序，返回消息框的文字</summary>
    public static string Box(Form form, string handler)
    {
        // Click does not return while the handler waits on its box. So the handler runs on a pool
        // task while this thread answers the box, then this thread waits for it.
        Task t = Task.Run(() => Click(form, handler));
        string text = AnswerMessageBox();
        t.Wait();
        return text;
    }

    /// <summary>以工程师身份从主菜单打开一个窗口，和程序自己打开它一样</summary>
    public static T FromMenu<T>(string item) where T : Form
    {
        // The menu is used as "工程师". finally always sets User to "操作员", not to whoever was logged
        // in before.
        UI(() => Form1.f1.User = "工程师");
        try { Call(Form1.f1, "uiNavBar1_MenuItemClick", item, 0, 0); }
        finally { UI(() => Form1.f1.User = "操作员"); }
        // Single throws if the menu opened no form of type T, or more than one.
        return UI(() => Application.OpenForms.OfType<T>().Single());
    }

    /// <summary>在界面线程上新建一个窗口并显示</summary>
    public static T Open<T>(Func<T> create) where T : Form => UI(() =>
    {
        // Created and shown on the UI thread, so the form belongs to that thread.
        T form = create();
        form.Show();
        return form;
    });
}

/// <summary>
/// One Station instance is shared by every test class in the "station" collection. With parallel
/// tests disabled, they run one at a time against it.
/// </summary>
[CollectionDefinition("station")]
public class StationCollection : ICollectionFixture<Station>
{
}
