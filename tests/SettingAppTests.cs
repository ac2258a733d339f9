using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELDELIX;
using Xunit;

// The main menu's Settings button (mainStart.btnSetting_Click) with SettingAppForm driven by a
// timer: the dialog is edited, then OK or Cancel is pressed; the save question gets answer.
public class SettingAppTests : IDisposable
{
    // The program's ProductName (Application.ProductName called from here names this assembly).
    private const string product = "BELDELIX";
    private readonly string file = clsSettings.GetSettingPath("", product);

    // Program is internal: Program.settingApp through reflection.
    private static readonly FieldInfo settingApp =
        typeof(AppSettings).Assembly.GetType("BELDELIX.Program").GetField("settingApp");
    private static AppSettings Setting
    {
        get { return (AppSettings)settingApp.GetValue(null); }
        set { settingApp.SetValue(null, value); }
    }

    public SettingAppTests()
    {
        File.Delete(file);
        Setting = new AppSettings();
    }

    public void Dispose()
    {
        File.Delete(file);
        Setting = new AppSettings();
    }

    private static void Click(Control form, string name)
    {
        ((Button)form.Controls.Find(name, true).First()).PerformClick();
    }

    // Opens Settings from the main menu; edit changes the dialog and presses its buttons.
    private static void RunSettings(string answer, Action<SettingAppForm> edit)
    {
        MainForm main = new MainForm();
        main.Show();
        mainStart start = (mainStart)main.Controls.Find("mainStart", true).First();

        bool bEdited = false;
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (f is SettingAppForm sf && !bEdited)
                {
                    bEdited = true;
                    // Outside this tick: Mono fires no tick while one runs, and the save
                    // question is modal.
                    sf.BeginInvoke(new Action(() => edit(sf)));
                }
                else if (f is MessageForm)
                {
                    Click(f, answer);
                }
            }
        };
        timer.Start();
        try
        {
            typeof(mainStart).GetMethod("btnSetting_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(start, new object[] { null, EventArgs.Empty });
            Assert.True(bEdited);
            Assert.True(main.Visible);
        }
        finally
        {
            timer.Stop();
            main.Close();
        }
    }

    [Fact]
    public void OkSavesAndTheMainMenuReloadsIt()
    {
        RunSettings("btnYes", f =>
        {
            ((CheckBox)f.Controls.Find("chkMouse", true)[0]).Checked = true;
            ((ComboBox)f.Controls.Find("cmbTrackingType", true)[0]).SelectedIndex = 3;
            Click(f, "btnOK");
        });

        Assert.True(Setting.chkMouse);
        Assert.Equal(3, Setting.TrackingType);
        Assert.Equal("#00FF00", Setting.TrackingColor);
        // A new start reads the same file.
        AppSettings loaded = new AppSettings();
        Assert.Equal(0, clsSettings.LoadFromXmlFile(ref loaded, "", product));
        Assert.True(loaded.chkMouse);
    }

    [Fact]
    public void NoToTheQuestionThenCancelChangesNothing()
    {
        RunSettings("btnNo", f =>
        {
            ((CheckBox)f.Controls.Find("chkMouse", true)[0]).Checked = true;
            Click(f, "btnOK");
            Assert.True(f.Visible);
            Click(f, "btnCancel");
        });

        Assert.False(File.Exists(file));
        Assert.False(Setting.chkMouse);
    }
}
