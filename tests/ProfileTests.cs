/*
 * Runs the New, Copy, Rename, Delete, Export and Import jobs end to end from MainForm and checks
 * the files they leave in the profile folder. Each test first queues the dialogs it expects, with
 * their answers, through On, Press, Name, Msg and FileDialog. Run then does one starting click
 * while a 100 ms timer compares the head of the queue with the open forms and runs its action on
 * that form's thread. The queue must be filled before Run, in the order the dialogs appear. The
 * constructor and Dispose empty the shared profile folder, so no test sees another's profiles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELDELIX;
using Xunit;
using R = BELDELIX.Properties.Resources;

// The main menu's New, Edit and Import/Export jobs, run from MainForm through the program's own
// screens. Modal dialogs are answered, in order, by a timer that finds the next open dialog.
public class ProfileTests : IDisposable
{
    /// <summary>
    /// Each profile is a subfolder here named after it, and the assertions read these folders
    /// directly.
    /// </summary>
    private static readonly string Root = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "fentato", "BELDELIX");
    /// <summary>
    /// The N format gives 32 hex digits with no dashes, so every test instance gets its own folder
    /// for export output and archives.
    /// </summary>
    private readonly string tmp = Path.Combine(Path.GetTempPath(), "profiles-" + Guid.NewGuid().ToString("N"));
    private readonly MainForm main = new MainForm();
    /// <summary>
    /// Only the head of this queue is matched, so a dialog that opens out of the queued order stops
    /// the run until the 20 s timeout.
    /// </summary>
    private readonly Queue<KeyValuePair<Type, Action<Control>>> steps = new Queue<KeyValuePair<Type, Action<Control>>>();
    /// <summary>
    /// Label texts of each answered message box, in the order answered; tests check them by index
    /// or with Last.
    /// </summary>
    private readonly List<string> messages = new List<string>();
    /// <summary>
    /// Queued actions run through BeginInvoke, so what they throw never reaches the test directly;
    /// Run asserts this list is empty.
    /// </summary>
    private readonly List<Exception> errors = new List<Exception>();

    public ProfileTests()
    {
        // Only subfolders are deleted; files lying directly in Root are kept.
        if (Directory.Exists(Root))
        {
            foreach (string d in Directory.GetDirectories(Root)) Directory.Delete(d, true);
        }
        Directory.CreateDirectory(tmp);
        // Resets the static profile state, so flags such as NewFlg left by an earlier test start
        // out cleared.
        clsBELDELIX.ProfileType = new clsBELDELIX.PROFILETYPE();
        // Shown before any test step, so Shown<mainStart>() finds the start screen it opens on.
        main.Show();
    }

    public void Dispose()
    {
        main.Close();
        main.Dispose();
        foreach (string d in Directory.GetDirectories(Root)) Directory.Delete(d, true);
        Directory.Delete(tmp, true);
    }

    #region helpers
    /// <summary>
    /// Searches all nested controls; First throws when no button has that name.
    /// </summary>
    private static Button Btn(Control c, string name) => (Button)c.Controls.Find(name, true).First();
    /// <summary>
    /// main holds one screen at a time, so this throws unless T is the screen loaded now.
    /// </summary>
    private Control Shown<T>() => main.Controls.OfType<T>().Cast<Control>().First();
    /// <summary>
    /// Matches on Tag rather than Text and returns null when no button matches, which the delete
    /// test relies on.
    /// </summary>
    private Button ProfileButton(string name) =>
        Shown<mainSelectProfile>().Controls.Find("tableLayoutPanel1", true)[0].Controls.OfType<Button>().FirstOrDefault(b => name.Equals(b.Tag));

    // The next dialog of type T (a form, or the panel a form shows) gets act.
    private void On<T>(Action<Control> act) => steps.Enqueue(new KeyValuePair<Type, Action<Control>>(typeof(T), act));
    private void Press<T>(string button) => On<T>(c => Btn(c, button).PerformClick());
    /// <summary>
    /// Presses btnOK unless another button is given; the refusal test passes btnCancel to leave the
    /// loop of retries.
    /// </summary>
    private void Name(string name, string button = "btnOK") => On<profileInputName>(c =>
    {
        c.Controls.Find("txtName", true)[0].Text = name;
        Btn(c, button).PerformClick();
    });
    // Program.MessageShow: its text is kept, then the button is pressed.
    private void Msg(string button) => On<messageBox>(c =>
    {
        messages.Add(string.Join(" ", c.Controls.OfType<Label>().Select(l => l.Text)));
        Btn(c, button).PerformClick();
    });
    // Mono's file dialog is a form of its own: the name is typed and Open/Save pressed.
    private void FileDialog(string path) => steps.Enqueue(new KeyValuePair<Type, Action<Control>>(
        typeof(Form).Assembly.GetType("System.Windows.Forms.CommonDialog+DialogForm"), c =>
        {
            // Mono's dialog form keeps its FileDialog in the private field owner; the private
            // combo box and button are then read from that FileDialog.
            object dlg = c.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c);
            Func<string, Control> field = n => (Control)typeof(FileDialog).GetField(n, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
            field("fileNameComboBox").Text = path;
            ((Button)field("openSaveButton")).PerformClick();
        }));

    // Runs start while the timer answers the queued dialogs; a dialog left unanswered for 20 s
    // is closed so that the test ends.
    private void Run(Action start)
    {
        // A MessageForm may still be visible on the tick after it was answered; each instance may
        // take only one step, so a second queued Msg waits for the next box.
        var seen = new HashSet<Form>();
        // The idle timeout is measured from the last step handed out, or from the start of Run.
        DateTime last = DateTime.Now;
        // Modal dialogs run their own message loops, and those loops keep this timer ticking while
        // start() is blocked.
        Timer timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            Form[] open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f != main).ToArray();
            if (steps.Count > 0)
            {
                Type t = steps.Peek().Key;
                foreach (Form f in open)
                {
                    // A form matches when it is of type T itself or when one of its direct child
                    // controls is, as with a panel shown inside a MessageForm.
                    Control c = t.IsInstanceOfType(f) ? f : f.Controls.Cast<Control>().FirstOrDefault(t.IsInstanceOfType);
                    if (c == null || (f is MessageForm && !seen.Add(f))) continue;
                    // Dequeued before the action runs, so a later tick cannot hand out the same
                    // step again.
                    Action<Control> act = steps.Dequeue().Value;
                    last = DateTime.Now;
                    // Posted so the tick returns first; the action may open the next modal dialog,
                    // and this timer has to keep ticking inside that dialog's loop.
                    f.BeginInvoke(new Action(() => { try { act(c); } catch (Exception ex) { errors.Add(ex); } }));
                    // At most one step is handed out per tick.
                    return;
                }
            }
            if ((DateTime.Now - last).TotalSeconds > 20)
            {
                // This runs again on every later tick until the dialogs are gone; nothing is
                // dequeued, so the assertion below names the steps left.
                foreach (Form f in open) f.BeginInvoke(new Action(f.Close));
            }
        };
        timer.Start();
        // start() returns only after every modal dialog it opened has closed; the timer is
        // disposed even when start throws.
        try { start(); }
        finally { timer.Dispose(); }
        Assert.Empty(errors);
        // On failure the message lists the unanswered dialog types and every message box text
        // seen.
        Assert.True(steps.Count == 0, "unanswered: " + string.Join(", ", steps.Select(p => p.Key.Name)) + " / " + string.Join(" / ", messages));
    }

    // A profile as the editor saves one: its settings file and one file per panel in PanelSet1.
    private static void MakeProfile(string name, int platform, int panels)
    {
        // PanelSet1 names the subfolder that holds the panel files.
        var p = new ProfileSettings { ProfileName = name, Platform = platform, PanelSet1 = "PanelSet1" };
        clsSettings.SaveToXmlFile(p, @"\" + name, name);
        for (int i = 0; i < panels; i++)
        {
            // File names are a fixed prefix plus the index (…0, …1), so each panel gets its own
            // file.
            clsSettings.SaveToXmlFile(new PanelSettings { PanelName = "P" + i }, @"\" + name + @"\PanelSet1", "2020010100000000" + i);
        }
    }

    private static ProfileSettings Load(string name)
    {
        var p = new ProfileSettings();
        // The tests treat a return of 0 from LoadFromXmlFile as success.
        Assert.Equal(0, clsSettings.LoadFromXmlFile(ref p, @"\" + name, name));
        return p;
    }

    /// <summary>
    /// Only the file names are returned, so two profiles' lists can be compared with Intersect.
    /// </summary>
    private static string[] Panels(string name) =>
        Directory.GetFiles(Path.Combine(Root, name, "PanelSet1")).Select(Path.GetFileName).ToArray();
    #endregion

    [Fact]
    public void NewProfileFromTemplateOpensTheEditorWithItsPanels()
    {
        int shown = 0;
        // Path: start screen btnProfile, then New, a name, PC as the platform, then the 6-panel
        // template; the editor's step counts the panel windows and closes it.
        Press<messageProfileCopy>("btnNew");
        Name("Pc1");
        Press<profileSelectPlatform>("btnPC");
        Press<profileSelectPanel>("btn6");
        On<EditMenuForm>(f => { shown = Application.OpenForms.OfType<PlayPanelForm>().Count(); ((Form)f).Close(); });
        Run(() => Btn(Shown<mainStart>(), "btnProfile").PerformClick());

        ProfileSettings p = Load("Pc1");
        Assert.Equal("Pc1", p.ProfileName);
        // Choosing btnPC is expected to store platform 2.
        Assert.Equal(2, p.Platform);
        // The 6-panel PC template and the system Stop panel, shown and saved.
        Assert.Equal(7, shown);
        Assert.Equal(7, Panels("Pc1").Length);
        // Closing the editor has to bring the main window back.
        Assert.True(main.Visible);
    }

    [Fact]
    public void PauseMenuProfilesAfterANewPanelSetAsksToPlayTheClickedProfile()
    {
        MakeProfile("Pl", 2, 1);
        // Clicked outside Run because this opens the profile list without a modal dialog.
        Btn(Shown<mainStart>(), "btnPlay").PerformClick();
        Msg("btnYes");
        On<PlayForm>(f => { PlayForm.StopPanel(1, true); Btn(f, "btnEdit").PerformClick(); });
        On<EditMenuForm>(f => Btn(f, "btnAddPanelset").PerformClick());
        // tsmCreate is a private menu item, reached through reflection and clicked.
        On<EditPopMenuForm>(f => ((ToolStripMenuItem)typeof(EditPopMenuForm).GetField("tsmCreate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f)).PerformClick());
        Press<profileSelectPanel>("btn6");
        Press<EditMenuForm>("btnExit");
        Press<PlayForm>("btnSwitchProfile");
        // The first pass ends at the profile list that btnSwitchProfile returns to.
        Run(() => ProfileButton("Pl").PerformClick());

        // Second pass: the same profile is clicked again and the play question is declined. Last
        // therefore reads that question's text.
        Msg("btnNo");
        Run(() => ProfileButton("Pl").PerformClick());
        Assert.Contains(string.Format(R.MessageBox_SelectPlay, string.Format(R.ProfileNameBlaket, "Pl")), messages.Last());
    }

    [Fact]
    public void CopyMakesANewProfileWithTheSourcePanels()
    {
        MakeProfile("Src", 2, 2);
        // The first Run only picks Copy in the profile menu; the source is chosen in the second.
        Press<messageProfileCopy>("btnCopy");
        Run(() => Btn(Shown<mainStart>(), "btnProfile").PerformClick());

        string copy = string.Format(R.Text_ProfileNameCopy, "Src");
        Press<profileInputName>("btnOK");
        On<EditMenuForm>(f => ((Form)f).Close());
        Run(() => ProfileButton("Src").PerformClick());

        ProfileSettings p = Load(copy);
        Assert.Equal(copy, p.ProfileName);
        Assert.Equal(2, p.Platform);
        Assert.Equal(2, Panels(copy).Length);
        // The copy gets new panel file names instead of reusing the source's.
        Assert.Empty(Panels(copy).Intersect(Panels("Src")));
        // The source profile keeps both of its panels.
        Assert.Equal(2, Panels("Src").Length);
        Assert.NotNull(Shown<mainStart>());
    }

    [Fact]
    public void RenameMovesTheFolderAndTheSettings()
    {
        MakeProfile("Old", 1, 1);
        Btn(Shown<mainStart>(), "btnEdit").PerformClick();
        Press<messageProfileEdit>("btnRename");
        // Dot and braces check that the name is used as given, not read as a format string.
        Name("New.v2{1}");
        Msg("btnOK");
        Run(() => ProfileButton("Old").PerformClick());

        // Only the renamed folder is left; the old one is gone.
        Assert.Equal(new[] { "New.v2{1}" }, Directory.GetDirectories(Root).Select(Path.GetFileName));
        Assert.Equal("New.v2{1}", Load("New.v2{1}").ProfileName);
        Assert.Single(Panels("New.v2{1}"));
        Assert.Contains(string.Format(R.MessageBox_ProfileNameChange, "New.v2{1}"), messages[0]);
        // The reloaded list names the profile by its whole folder name, braces as they are.
        Assert.Equal("\"New.v2{1}\"", ProfileButton("New.v2{1}").Text);
    }

    [Fact]
    public void DeleteRemovesTheProfileAfterAsking()
    {
        MakeProfile("Del", 1, 1);
        Btn(Shown<mainStart>(), "btnEdit").PerformClick();
        Press<messageProfileEdit>("btnDelete");
        // Yes confirms the deletion, and OK closes the notice that follows it.
        Msg("btnYes");
        Msg("btnOK");
        Run(() => ProfileButton("Del").PerformClick());

        Assert.False(Directory.Exists(Path.Combine(Root, "Del")));
        // The reloaded list has no button for the deleted profile.
        Assert.Null(ProfileButton("Del"));
    }

    [Fact]
    public void ExportWritesAnFcpArchiveOfTheProfile()
    {
        MakeProfile("Exp", 2, 1);
        // Export opens the profile list; clicking a profile there starts the export.
        Btn(Shown<mainStart>(), "btnExport").PerformClick();
        Msg("btnYes");
        FileDialog(Path.Combine(tmp, "out"));
        Msg("btnOK");
        Run(() => ProfileButton("Exp").PerformClick());

        // messages[1] is the second box, the one shown after the file is written.
        Assert.Contains(string.Format(R.MessageBox_ProfileExport2, string.Format(R.ProfileNameBlaket, "Exp")), messages[1]);
        using (ZipArchive zip = ZipFile.OpenRead(Path.Combine(tmp, "out.fcp")))
        {
            // Separators are normalized, because an archive may store backslashes.
            Assert.Contains(zip.Entries, en => en.FullName.Replace('\\', '/') == "Exp/Exp.config");
            // Entries with an empty Name are folder entries; the two files are the settings file
            // and the one panel.
            Assert.Equal(2, zip.Entries.Count(en => en.Name.Length > 0));
        }
    }

    // An archive as Export writes it, of a profile that is then removed or kept.
    private string Archive(string name, bool keep)
    {
        MakeProfile(name, 2, 1);
        string fcp = Path.Combine(tmp, name + ".fcp");
        ZipFile.CreateFromDirectory(Path.Combine(Root, name), fcp, CompressionLevel.Optimal, true);
        if (!keep) Directory.Delete(Path.Combine(Root, name), true);
        // The screen this opens carries btnImport, which the import tests press.
        Btn(Shown<mainStart>(), "btnExport").PerformClick();
        return fcp;
    }

    [Fact]
    public void ImportAddsAProfileOfANewName()
    {
        // The source folder is removed, so the imported name is free and no name question appears.
        string fcp = Archive("Imp", false);
        FileDialog(fcp);
        Msg("btnYes");
        Msg("btnOK");
        Run(() => Btn(Shown<mainSelectProfile>(), "btnImport").PerformClick());

        Assert.Equal("Imp", Load("Imp").ProfileName);
        Assert.Single(Panels("Imp"));
        Assert.NotNull(ProfileButton("Imp"));
    }

    [Fact]
    public void ImportOverAnExistingProfileTakesAnotherName()
    {
        // The folder is kept, so the import clashes and the queued Name step gives another name.
        string fcp = Archive("Dup", true);
        FileDialog(fcp);
        Msg("btnYes");
        Name("Dup2");
        Msg("btnOK");
        Run(() => Btn(Shown<mainSelectProfile>(), "btnImport").PerformClick());

        Assert.Equal("Dup", Load("Dup").ProfileName);
        ProfileSettings p = Load("Dup2");
        Assert.Equal("Dup2", p.ProfileName);
        // The imported copy keeps the archived platform.
        Assert.Equal(2, p.Platform);
        Assert.Single(Panels("Dup2"));
    }

    [Fact]
    public void NameThatIsNoFolderNameOrExistsIsRefused()
    {
        // Zero panels: only the settings file, which is enough to make the name taken.
        MakeProfile("Taken", 1, 0);
        Press<messageProfileCopy>("btnNew");
        // A slash cannot be part of a folder name, so the first error is expected; Taken then
        // gives the second.
        Name("a/b");
        Msg("btnOK");
        Name("Taken");
        Msg("btnOK");
        Name("", "btnCancel");
        Run(() => Btn(Shown<mainStart>(), "btnProfile").PerformClick());

        // Exactly these two errors, in this order: cancelling shows no message.
        Assert.Equal(new[] { R.MessageBox_InputProfileError1, R.MessageBox_InputProfileError2 }, messages);
        Assert.Equal(0, ProfileForm.Result);
        Assert.False(clsBELDELIX.ProfileType.NewFlg);
        // Nothing was created by the refused names or by the cancel.
        Assert.Equal(new[] { "Taken" }, Directory.GetDirectories(Root).Select(Path.GetFileName));
    }
}
