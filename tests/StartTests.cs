/*
 * Tests MainForm's start screen and its screen swaps, the message dialogs of Program.MessageShow
 * and MessageShow2, and the Help button. The internal Program class is reached through reflection.
 * Modal dialogs are answered by OnDialog's timer; for modeless ones, Pump runs the message loop
 * until a condition holds or 10 s pass. Dispose disposes every open form and resets
 * Program.settingApp, so no dialogs or settings carry over to the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELDELIX;
using Xunit;

// Start (MainForm on mainStart), the message dialogs of Program.MessageShow/MessageShow2 and Help.
public class StartTests : IDisposable
{
    // Program is internal to BELDELIX.exe.
    private static readonly Type Prog = typeof(MainForm).Assembly.GetType("BELDELIX.Program");
    private static readonly string[] MenuButtons = { "btnPlay", "btnProfile", "btnEdit", "btnExport", "btnHelp", "btnSetting" };

    public void Dispose()
    {
        // ToList copies first, because disposing a form removes it from OpenForms.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        Prog.GetField("settingApp").SetValue(null, new AppSettings());
    }

    private static object Field(string name) => Prog.GetField(name).GetValue(null);
    /// <summary>
    /// The two fixed numbers are passed unchanged; closeTime defaults to 1500.
    /// </summary>
    private static DialogResult MessageShow(string msg, MessageBoxButtons btn, string b1 = null, string b2 = null, int closeTime = 1500) =>
        (DialogResult)Prog.GetMethod("MessageShow").Invoke(null, new object[] { msg, btn, b1, b2, 280, 80, closeTime });
    private static void MessageShow2(string msg, int id) => Prog.GetMethod("MessageShow2").Invoke(null, new object[] { msg, id, 400, 160 });
    private static MessageForm[] Messages() => Application.OpenForms.OfType<MessageForm>().ToArray();
    private static Button Btn(Control c, string name) => (Button)c.Controls.Find(name, true).First();

    // The next MessageForm to open gets act (a modal dialog blocks the test until it closes).
    private static void OnDialog(Action<MessageForm> act)
    {
        Timer t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            MessageForm f = Messages().FirstOrDefault(x => x.Visible);
            if (f == null) return;
            // Disposed before act, so act runs for one dialog only, however long it takes.
            t.Dispose();
            act(f);
        };
        t.Start();
    }

    private static void Pump(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        // Returns at the deadline even when done never holds; the caller asserts afterwards.
        while (!done() && DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
    }

    [Fact]
    public void MainFormLoadsSettingsAndOpensOnMainStartWithSixButtons()
    {
        AppSettings saved = new AppSettings { chkMouse = true };
        // The program's ProductName (Application.ProductName here would be the test assembly's).
        clsSettings.SaveToXmlFile(saved, "", "BELDELIX");
        try
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                Application.DoEvents();
                Assert.Contains("BELDELIX", main.Text);
                Assert.True(((AppSettings)Field("settingApp")).chkMouse);
                mainStart start = Assert.IsType<mainStart>(Assert.Single(main.Controls.Cast<Control>()));
                // The window's client area is sized to fit the screen it shows.
                Assert.Equal(start.Size, main.ClientSize);
                Assert.All(MenuButtons, b => Assert.True(Btn(start, b).Visible, b));
            }
        }
        finally
        {
            File.Delete(clsSettings.GetSettingPath("", "BELDELIX"));
        }
    }

    [Fact]
    public void LoadFormSwapsScreenAndDisposesTheOldOneOnlyAtTheNextSwap()
    {
        using (MainForm main = new MainForm())
        {
            main.Show();
            Application.DoEvents();
            Control start = main.Controls[0];
            // Edit swaps the start screen for the profile list.
            Btn(start, "btnEdit").PerformClick();
            Control select = Assert.IsType<mainSelectProfile>(Assert.Single(main.Controls.Cast<Control>()));
            // The click's handler may still use its screen (mainStart.btnMouseUp runs after Click).
            Assert.False(start.IsDisposed);
            Btn(select, "btnBack").PerformClick();
            Assert.IsType<mainStart>(Assert.Single(main.Controls.Cast<Control>()));
            // The start screen is disposed only when the next swap happens.
            Assert.True(start.IsDisposed);
            Assert.False(select.IsDisposed);
        }
    }

    [Fact]
    public void MessageShowYesNoReturnsTheButtonPressedWithTheCallersTexts()
    {
        string yes = null, no = null;
        // Set to nonzero beforehand, so the check at the end shows that loading the dialog reset
        // it.
        MessageForm.Result = 2;
        OnDialog(f =>
        {
            yes = Btn(f, "btnYes").Text;
            no = Btn(f, "btnNo").Text;
            // With YesNo buttons, OK is hidden.
            Assert.False(Btn(f, "btnOK").Visible);
            Btn(f, "btnYes").PerformClick();
        });
        Assert.Equal(DialogResult.Yes, MessageShow("Save?", MessageBoxButtons.YesNo, "Save", "Discard"));
        Assert.Equal(new[] { "Save", "Discard" }, new[] { yes, no });
        // Each load clears the previous dialog's result.
        Assert.Equal(0, MessageForm.Result);
    }

    [Fact]
    public void YesNoClosedWithoutAButtonIsNo()
    {
        // Closing the dialog without pressing a button counts as No.
        OnDialog(f => f.Close());
        Assert.Equal(DialogResult.No, MessageShow("Delete?", MessageBoxButtons.YesNo));
    }

    [Fact]
    public void TimedMessageClosesItselfAndClearsTheFlag()
    {
        // This call returns without waiting for the dialog, so the test can inspect it while it is
        // open.
        MessageShow("Saved", MessageBoxButtons.AbortRetryIgnore, closeTime: 100);
        Assert.True((bool)Field("bMsgTimer"));
        MessageForm f = Assert.Single(Messages());
        // The label lies inside the panel, which is the form's first control.
        Assert.Contains("Saved", f.Controls[0].Controls.OfType<Label>().Select(l => l.Text));
        Pump(() => f.IsDisposed);
        Assert.True(f.IsDisposed);
        Assert.False((bool)Field("bMsgTimer"));
    }

    [Fact]
    public void MessageShow2ClosesOnlyForItsOwnId()
    {
        MessageShow2("Connecting", 1);
        // Only one dialog is open after a second call with another id.
        MessageShow2("Other", 2);
        MessageForm f = Assert.Single(Messages());
        // An empty or null text closes the dialog only when the id is the one that opened it.
        MessageShow2(null, 2);
        Assert.False(f.IsDisposed);
        MessageShow2("", 1);
        Assert.True(f.IsDisposed);
        Assert.Empty(Messages());
    }

    [Fact]
    public void DraggingThePanelMovesTheMessage()
    {
        MessageForm f = new MessageForm();
        messageBox panel = new messageBox();
        f.LoadForm(panel);
        f.Show();
        Application.DoEvents();
        // The panel's own mouse events, which MessageFormUC forwards to its form.
        Action<string> mouse = ev => typeof(Control).GetMethod("OnMouse" + ev, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        System.Drawing.Point start = f.Location;
        // The cursor is placed 5 px into the form at both x and y, the same offset the events
        // report.
        Cursor.Position = new System.Drawing.Point(start.X + 5, start.Y + 5);
        mouse("Down");
        Cursor.Position = new System.Drawing.Point(start.X + 65, start.Y + 45);
        mouse("Move");
        // The cursor moved by (60, 40), and the form moves by the same amount; the event
        // coordinates stay at 5,5, so the move follows the cursor.
        Assert.Equal(new System.Drawing.Point(start.X + 60, start.Y + 40), f.Location);
        mouse("Up");
        Cursor.Position = new System.Drawing.Point(start.X + 5, start.Y + 5);
        mouse("Move");
        // After Up, moving the cursor no longer moves the form.
        Assert.Equal(new System.Drawing.Point(start.X + 60, start.Y + 40), f.Location);
    }

    [Fact]
    public void HelpOpensTheEnglishManualWithTheSystemHandler()
    {
        string log = Path.GetTempFileName();
        // The test expects whatever handles the open request to write the opened path into this
        // file, and waits until the file is non-empty.
        Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
        // Saved, and restored in finally, so later tests see the language they started with.
        bool english = (bool)Field("bEnglish");
        Prog.GetField("bEnglish").SetValue(null, true);
        try
        {
            using (MainForm main = new MainForm())
            {
                main.Show();
                Application.DoEvents();
                Btn(main.Controls[0], "btnHelp").PerformClick();
                Pump(() => new FileInfo(log).Length > 0);
                // Trim removes the trailing line break before the suffix check.
                Assert.EndsWith("/manual_beldelix_en.pdf", File.ReadAllText(log).Trim());
            }
        }
        finally
        {
            Prog.GetField("bEnglish").SetValue(null, english);
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", null);
            File.Delete(log);
        }
    }
}
