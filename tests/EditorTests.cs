/*
 * Drives the profile editor end to end through its own buttons, menus and dialogs, then checks the
 * panel and profile XML files it writes. Open writes a fresh profile and shows the editor. Drive
 * answers the dialogs that follow by running a queue of steps from a timer. Save, Saved and
 * SavedProfile write the results and read them back. Private editor state, such as the panel grid,
 * the current set and the menu items, is reached by reflection, and Dispose leaves the editor
 * closed and both profile folders deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BELDELIX;
using Xunit;

// The profile editor (EditMenuForm) on a profile written to disk by each test, opened with the
// profile's name set as the profile list sets it. Modal dialogs are answered by a timer.
public class EditorTests : IDisposable
{
    /// <summary>
    /// Reflection flags covering private and public instance members, used for every private field
    /// or handler reached below.
    /// </summary>
    private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
    // The data folder as the program names it (ProductName here is the calling assembly's).
    private static readonly string Root = clsSettings.GetSettingPath("", "").Replace("\\.config", "\\");
    private const string Name = "EditorTest";
    /// <summary>
    /// Target name of the save-as test; Dispose deletes its folder as well.
    /// </summary>
    private const string NewName = "EditorTest2";
    private EditMenuForm ed;

    public void Dispose()
    {
        if (null != ed && !ed.IsDisposed)
        {
            // Closes without the exit question.
            foreach (PlayPanelForm p in Grid(ed))
            {
                if (null != p) p.bSave = true;
            }
            ed.Close();
        }
        // Both folders are removed even when a test failed midway, so each test starts from a
        // profile written from scratch.
        foreach (string n in new[] { Name, NewName })
        {
            if (Directory.Exists(Root + n)) Directory.Delete(Root + n, true);
        }
    }

    #region helpers
    // Writes the profile with the given sets (panel names per set) and opens it in the editor.
    private void Open(string[][] sets, int baseSet = 1, int scaleW = 0, params Func<Form, Action>[] steps)
    {
        ProfileSettings profile = new ProfileSettings { ProfileName = Name, Platform = 2, BasePanelSet = baseSet };
        for (int s = 0; s < sets.Length; s++)
        {
            // The properties PanelSet1, PanelSet2 and so on are set by name. So sets can have no
            // more entries than ProfileSettings has PanelSetN properties, and set s is written to
            // the folder PanelSet(s+1).
            typeof(ProfileSettings).GetProperty("PanelSet" + (s + 1)).SetValue(profile, "PanelSet" + (s + 1));
            // Every set gets the same screen size. With scaleW 0 both sizes are 0; with scaleW 960
            // the stored size is 960 by 540 (960 * 9 / 16).
            typeof(ProfileSettings).GetProperty("ScreenScalingWidth" + (s + 1)).SetValue(profile, scaleW);
            typeof(ProfileSettings).GetProperty("ScreenScalingHeight" + (s + 1)).SetValue(profile, scaleW * 9 / 16);
            for (int i = 0; i < sets[s].Length; i++)
            {
                // Panels are laid out 250 apart from x 100 (100, 350, 600), each 240 by 120, so
                // Saved's sort by PanelPosX returns them in the order given.
                PanelSettings p = new PanelSettings { PanelName = sets[s][i], PanelPosX = 100 + 250 * i, PanelPosY = 100, PanelWidth = 240, PanelHeight = 120, InputType = 1, OutputKeyOut1 = 1 };
                // The file names differ only in the trailing index, so each panel of a set gets
                // its own file.
                clsSettings.SaveToXmlFile(p, "\\" + Name + "\\PanelSet" + (s + 1), "2026010100000000" + i);
            }
        }
        clsSettings.SaveToXmlFile(profile, "\\" + Name, Name);
        // ProfileType is static, so every field the editor depends on is set here rather than left
        // over from an earlier test.
        clsBELDELIX.ProfileType.ProfileName = Name;
        clsBELDELIX.ProfileType.TmplateDir = null;
        clsBELDELIX.ProfileType.EditFlg = EditType.RenameDelete;
        ed = new EditMenuForm();
        // Steps passed to Open answer dialogs that appear while the editor is being shown, such as
        // the fit question in SetFromAnotherScreenIsFittedWhenAsked.
        Drive(() => ed.Show(), steps);
    }

    private static PlayPanelForm[,] Grid(EditMenuForm ed)
    {
        // ppFm is indexed as [set - 1, slot], and unused slots hold null.
        return (PlayPanelForm[,])typeof(EditMenuForm).GetField("ppFm", Any).GetValue(ed);
    }

    private int Current => (int)typeof(EditMenuForm).GetField("CurrentPanelSet", Any).GetValue(ed);

    // Live panels of the shown set.
    private PlayPanelForm[] Panels()
    {
        PlayPanelForm[,] g = Grid(ed);
        // Thirty slots of the current set are scanned. Empty slots are filtered out, and so are
        // panels closed in the editor, which stay in the grid with bClose set.
        return Enumerable.Range(0, 30).Select(i => g[Current - 1, i]).Where(p => null != p && !p.bClose).ToArray();
    }

    private static T Find<T>(Control c, string name) where T : Control
    {
        // Searches all descendants and returns null when the name is absent, so Msg can treat a
        // missing button as a form that doesn't match.
        return (T)c.Controls.Find(name, true).FirstOrDefault();
    }

    private static void Invoke(object o, string method)
    {
        // Calls an event handler by name with a null sender, as if its control had been clicked.
        o.GetType().GetMethod(method, Any).Invoke(o, new object[] { null, EventArgs.Empty });
    }

    // Texts of the messages answered by Msg, in order.
    private static readonly List<string> Seen = new List<string>();

    // Runs call; a timer takes the steps in order, each on the first open form it accepts (a step
    // returns its action, run after the tick as it may open a modal dialog). A form left waiting
    // for 10 s is closed so that a failing test ends.
    private static void Drive(Action call, params Func<Form, Action>[] steps)
    {
        // done counts the steps taken. idle counts ticks without progress and is reset on each
        // step.
        int done = 0, idle = 0;
        Timer timer = new Timer { Interval = 150 };
        timer.Tick += (s, e) =>
        {
            Form[] forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
            // Each step is first called as a probe on every visible form, then called again on the
            // matching form to get its action. A step must therefore decide by looking only, with
            // no side effects until its action runs.
            Form form = forms.FirstOrDefault(f => done < steps.Length && null != steps[done](f));
            if (null != form)
            {
                // BeginInvoke lets the tick finish before the action runs. When the action opens a
                // modal dialog, this timer keeps ticking inside that dialog's message loop and can
                // answer it.
                form.BeginInvoke(steps[done++](form));
                idle = 0;
            }
            else if (++idle > 66)
            {
                foreach (Form f in forms.Where(f => f.Modal)) f.Close();
            }
        };
        timer.Start();
        try
        {
            call();
            // About 200 ms of message pumping lets actions queued by BeginInvoke on the last tick
            // run before the step count is checked.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.Equal(steps.Length, done);
        }
        finally
        {
            // The timer is stopped even when call or the assertion throws, so it cannot act on a
            // later test's forms.
            timer.Stop();
        }
    }

    // A button of a message (MessageForm), e.g. btnYes, btnOK, btnSaveAs.
    private static Func<Form, Action> Msg(string button)
    {
        return f =>
        {
            // The step matches only a MessageForm whose named button exists and is visible. So,
            // for example, Msg("btnSaveAs") waits for the message that offers that choice.
            Button b = f is MessageForm ? Find<Button>(f, button) : null;
            if (null == b || !b.Visible) return null;
            return () =>
            {
                // The text is read before the click, while the message form is still open.
                Seen.Add(Find<Label>(f, "lblMsg")?.Text);
                b.PerformClick();
            };
        };
    }

    private static Func<Form, Action> Menu(string item)
    {
        // The item is a private field of the popup menu, looked up by a name such as tsmCreate or
        // tsmBase2, and clicked.
        return Dlg<EditPopMenuForm>(f => ((ToolStripMenuItem)typeof(EditPopMenuForm).GetField(item, Any).GetValue(f)).PerformClick());
    }

    private static Func<Form, Action> Dlg<T>(Action<T> act) where T : Form
    {
        // Matches any open form of type T, so the first visible T in Application.OpenForms takes
        // the step.
        return f => f is T ? () => act((T)f) : (Action)null;
    }

    private void Save()
    {
        // Saving asks a confirmation question, answered with yes. Drive fails the test unless that
        // answer was given.
        Drive(() => Find<Button>(ed, "btnSave").PerformClick(), Msg("btnYes"));
    }

    private static PanelSettings[] Saved(string profile, int set)
    {
        // Every file in the set's folder is read back and sorted by PanelPosX, so results follow
        // the left-to-right panel order rather than file names.
        return Directory.GetFiles(Root + profile + "\\PanelSet" + set).Select(f =>
        {
            PanelSettings p = new PanelSettings();
            clsSettings.LoadFromXmlTmplate(ref p, f);
            return p;
        }).OrderBy(p => p.PanelPosX).ToArray();
    }

    private static ProfileSettings SavedProfile(string profile = Name)
    {
        ProfileSettings p = new ProfileSettings();
        // A nonzero load result fails the test here instead of returning default settings.
        Assert.Equal(0, clsSettings.LoadFromXmlFile(ref p, "\\" + profile, profile));
        return p;
    }
    #endregion

    [Fact]
    public void AddPanelIsSaved()
    {
        Open(new[] { new[] { "A" } });
        // The added panel is counted from the editor's live panels, before anything is saved.
        Find<Button>(ed, "btnAdd").PerformClick();
        Assert.Equal(2, Panels().Length);
        Save();
        // OrderBy on n != "A" sorts false before true. That puts "A" first and the default-named
        // panel second, whatever their positions.
        Assert.Equal(new[] { "A", BELDELIX.Properties.Resources.Default_Panelname }, Saved(Name, 1).Select(p => p.PanelName).OrderBy(n => n != "A").ToArray());
    }

    [Fact]
    public void PanelSettingsAreWrittenToTheXml()
    {
        Open(new[] { new[] { "A" } });
        PlayPanelForm panel = Panels()[0];
        Drive(panel.SettingOpen, Dlg<SettingPanelForm>(f =>
        {
            Find<TextBox>(f, "txtName").Text = "Jump";
            Find<TextBox>(f, "txtTransparency").Text = "42";
            Find<ComboBox>(f, "cmbOutputType").SelectedIndex = 1;
            Find<ComboBox>(f, "cmbJoystickDirection").SelectedIndex = 3;
            Find<TextBox>(f, "txtJoystickSpeed").Text = "80";
            // Index 1 of cmbInputType is saved as InputType 2, as the assertion below shows.
            Find<ComboBox>(f, "cmbInputType").SelectedIndex = 1;
            Find<TextBox>(f, "txtWatching").Text = "1.2";
            Find<Button>(f, "btnOK").PerformClick();
        }));
        // OK marks the panel as unsaved (bSave false) and clears the static SettingPanelForm.bOpen
        // flag.
        Assert.False(panel.bSave);
        Assert.False(SettingPanelForm.bOpen);
        Save();

        PanelSettings s = Saved(Name, 1).Single();
        Assert.Equal("Jump", s.PanelName);
        // Typing a name also sets PanelNameEdit.
        Assert.True(s.PanelNameEdit);
        Assert.Equal(42, s.PanelTransparency);
        Assert.Equal(1, s.OutputType);
        Assert.Equal(3, s.OutputJoystickDirection);
        Assert.Equal(80, s.OutputJoystickSpeed);
        Assert.Equal(2, s.InputType);
        Assert.Equal(1.2, s.InputWatching);
    }

    [Fact]
    public void KeyListShowsTheStoredKeyAndNoneIsStoredAsMinusOne()
    {
        Open(new[] { new[] { "A" } });
        string shown = null;
        Drive(Panels()[0].SettingOpen, Dlg<SettingPanelForm>(f =>
        {
            shown = Find<ComboBox>(f, "cmbKeyOut1").Text + "/" + Find<ComboBox>(f, "cmbKeyOut2").Text;
            // Index 0 of the key list is the entry the test name calls None, and the assertion
            // below shows it stored as -1.
            Find<ComboBox>(f, "cmbKeyOut1").SelectedIndex = 0;
            Find<Button>(f, "btnOK").PerformClick();
        }));
        // Stored 1 and the default 0 on the PC list.
        Assert.Equal("Enter/Space", shown);
        Save();
        PanelSettings s = Saved(Name, 1).Single();
        // The second key was left untouched and keeps 0.
        Assert.Equal(new[] { -1, 0 }, new[] { s.OutputKeyOut1, s.OutputKeyOut2 });
    }

    [Fact]
    public void OutOfRangeValueIsRefusedAndCancelRestoresThePanel()
    {
        Open(new[] { new[] { "A" } });
        PlayPanelForm panel = Panels()[0];
        Label name = (Label)typeof(PlayPanelForm).GetField("lblName", Any).GetValue(panel);
        bool bPreview = false;
        Drive(panel.SettingOpen,
            Dlg<SettingPanelForm>(f =>
            {
                // Watching time 2.5 is refused for this input type. The error message is answered
                // with OK, and the same dialog stays open for the third step.
                Find<ComboBox>(f, "cmbInputType").SelectedIndex = 1;
                Find<TextBox>(f, "txtWatching").Text = "2.5";
                Find<Button>(f, "btnOK").PerformClick();
            }),
            Msg("btnOK"),
            Dlg<SettingPanelForm>(f =>
            {
                Find<TextBox>(f, "txtName").Text = "Preview";
                // The typed name already shows on the panel's label while the dialog is still
                // open.
                bPreview = "Preview" == name.Text;
                Find<Button>(f, "btnCancel").PerformClick();
            }));
        Assert.Equal(BELDELIX.Properties.Resources.MessageBox_SettingPanelError15, Seen.Last());
        Assert.True(bPreview);
        // Cancel puts back the name, the input type and the watching time the panel had before the
        // dialog, dropping the refused edit too.
        Assert.Equal("A", name.Text);
        Assert.Equal(1, panel.settingPanel.InputType);
        Assert.Equal(1.5, panel.settingPanel.InputWatching);
    }

    [Fact]
    public void CopyButtonMakesAPanelThatIsSaved()
    {
        Open(new[] { new[] { "A" } });
        // The copy handler is invoked directly with a null sender.
        Invoke(Panels()[0], "lblCopy_Click");
        PlayPanelForm[] panels = Panels();
        Assert.Equal(2, panels.Length);
        Assert.Equal(new System.Drawing.Point(300, 200), panels[1].Location);
        Save();
        // Both files carry the name A; only their positions tell them apart.
        Assert.Equal(new[] { "A", "A" }, Saved(Name, 1).Select(p => p.PanelName).ToArray());
    }

    [Fact]
    public void DeletedPanelFileGoesOnSave()
    {
        Open(new[] { new[] { "A", "B" } });
        // The panel leaves the live list at once, and its file is expected to be gone after Save.
        Invoke(Panels().First(p => "B" == p.settingPanel.PanelName), "lblClose_Click");
        Assert.Single(Panels());
        Save();
        Assert.Equal("A", Saved(Name, 1).Single().PanelName);
    }

    [Fact]
    public void CreateSetOpensAnEmptySet()
    {
        Open(new[] { new[] { "A" } });
        // Create shows a ProfileForm. The third step matches only a ProfileForm carrying btnBegin,
        // and clicks that button.
        Drive(() => Find<Button>(ed, "btnAddPanelset").PerformClick(),
            Menu("tsmCreate"),
            f => f is ProfileForm && null != Find<Button>(f, "btnBegin") ? Find<Button>(f, "btnBegin").PerformClick : (Action)null);
        // The editor switches to the new set, which is already in the profile file and on disk
        // without Save.
        Assert.Equal(2, Current);
        Assert.Equal("PanelSet2", SavedProfile().PanelSet2);
        Assert.True(Directory.Exists(Root + Name + "\\PanelSet2"));
    }

    [Fact]
    public void CopySetOpensTheCopy()
    {
        Open(new[] { new[] { "A", "B" } });
        // Copy ends with a message answered by OK. The copy becomes the current set, with both
        // panels and their files.
        Drive(() => Find<Button>(ed, "btnAddPanelset").PerformClick(), Menu("tsmCopy"), Msg("btnOK"));
        Assert.Equal(2, Current);
        Assert.Equal(new[] { "A", "B" }, Panels().Select(p => p.settingPanel.PanelName).OrderBy(n => n).ToArray());
        Assert.Equal("PanelSet2", SavedProfile().PanelSet2);
        Assert.Equal(2, Saved(Name, 2).Length);
    }

    [Fact]
    public void DeleteSetFallsBackToTheOtherAndTheLastCannotGo()
    {
        Open(new[] { new[] { "A" }, new[] { "B" } });
        // Deleting the shown set 1 is confirmed with yes, then a message is acknowledged. Its
        // folder goes, PanelSet1 is blanked, and both the base set and the shown set move to 2.
        Drive(() => Find<Button>(ed, "btnAddPanelset").PerformClick(), Menu("tsmDelete"), Msg("btnYes"), Msg("btnOK"));
        Assert.False(Directory.Exists(Root + Name + "\\PanelSet1"));
        ProfileSettings profile = SavedProfile();
        Assert.Equal("", profile.PanelSet1);
        Assert.Equal(2, profile.BasePanelSet);
        Assert.Equal(2, Current);
        Assert.Equal("B", Panels().Single().settingPanel.PanelName);

        bool bRefused = false;
        // With one set left the delete item is disabled. The step only reads it and closes the
        // popup itself, since no item is clicked.
        Drive(() => Find<Button>(ed, "btnAddPanelset").PerformClick(), Dlg<EditPopMenuForm>(f =>
        {
            bRefused = !((ToolStripMenuItem)typeof(EditPopMenuForm).GetField("tsmDelete", Any).GetValue(f)).Enabled;
            f.Close();
        }));
        Assert.True(bRefused);
    }

    [Fact]
    public void SwitchSetAndMakeItTheBase()
    {
        Open(new[] { new[] { "A" }, new[] { "B", "C" } });
        // tsmCurrent2 shows set 2. tsmBase2 then writes BasePanelSet to the profile file without
        // Save.
        Drive(() => Find<Button>(ed, "btnAddPanelset").PerformClick(), Menu("tsmCurrent2"));
        Assert.Equal(2, Current);
        Assert.Equal(new[] { "B", "C" }, Panels().Select(p => p.settingPanel.PanelName).OrderBy(n => n).ToArray());
        Drive(() => Find<Button>(ed, "btnAddPanelset").PerformClick(), Menu("tsmBase2"));
        Assert.Equal(2, SavedProfile().BasePanelSet);
    }

    [Fact]
    public void ProfileSettingsAreSavedAndABadBlinkTimeIsRefused()
    {
        Open(new[] { new[] { "A" } });
        Action<SettingProfileForm, string> ok = (f, time) =>
        {
            Find<CheckBox>(f, "chkKeyStopHome").Checked = true;
            Find<CheckBox>(f, "chkBlinkingSound").Checked = false;
            Find<ComboBox>(f, "cmbBlinkingSoundVolume").SelectedIndex = 2;
            Find<TextBox>(f, "txtBlinkingTime").Text = time;
            Find<Button>(f, "btnOK").PerformClick();
        };
        // The first answer, 9, is refused with MessageBox_SettingProfileError1 and the dialog
        // stays open. The answer 0.8 is then accepted, and every field reaches the profile file
        // without Save.
        Drive(() => Find<Button>(ed, "btnSetting").PerformClick(),
            Dlg<SettingProfileForm>(f => ok(f, "9")),
            Msg("btnOK"),
            Dlg<SettingProfileForm>(f => ok(f, "0.8")));
        Assert.Equal(BELDELIX.Properties.Resources.MessageBox_SettingProfileError1, Seen.Last());
        ProfileSettings profile = SavedProfile();
        Assert.True(profile.KeyStopHome);
        Assert.False(profile.BlinkingSound);
        Assert.Equal(2, profile.BlinkingSoundVolume);
        Assert.Equal(0.8, profile.BlinkingTime);
    }

    [Fact]
    public void ExitWithSaveAsWritesTheEditsUnderTheNewName()
    {
        Open(new[] { new[] { "A" } });
        Find<Button>(ed, "btnAdd").PerformClick();
        // Closing with an unsaved added panel raises the exit question. Save-as then asks for a
        // name in a ProfileForm, and a final message is acknowledged.
        Drive(ed.Close,
            Msg("btnSaveAs"),
            f => f is ProfileForm && null != Find<TextBox>(f, "txtName") ? () =>
            {
                Find<TextBox>(f, "txtName").Text = NewName;
                Find<Button>(f, "btnOK").PerformClick();
            } : (Action)null,
            Msg("btnOK"));
        Assert.True(ed.IsDisposed);
        Assert.Equal(NewName, SavedProfile(NewName).ProfileName);
        Assert.Equal(2, Saved(NewName, 1).Length);
        // The original profile still has its single panel, since the edit went only to the new
        // name.
        Assert.Single(Saved(Name, 1));
    }

    [Fact]
    public void SetFromAnotherScreenIsFittedWhenAsked()
    {
        // A set stored for a 960 by 540 screen raises a fit question while the editor opens. It is
        // answered with yes through Open's own steps.
        Open(new[] { new[] { "A" } }, 1, 960, Msg("btnYes"));
        PlayPanelForm panel = Panels()[0];
        // The written panel (100, 100, 240, 120) is expected doubled in every value.
        Assert.Equal(new System.Drawing.Rectangle(200, 200, 480, 240), panel.Bounds);
        // Fitting leaves the panel marked as unsaved.
        Assert.False(panel.bSave);
    }
}
